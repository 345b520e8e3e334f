using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using LanleTix.Stubs;
using Xunit;

namespace LanleTix.Tests
{
    /// <summary>
    /// The register's stand-in, serving stubs/register.xml at src/app.config's address.
    /// </summary>
    public class RegisterFixture : IDisposable
    {
        /// <summary>
        /// Start is called with no file, so it serves register.xml from the test binaries' folder
        /// at the first client endpoint in the configuration.
        /// </summary>
        private readonly ServiceHost host = Register.Start();

        public void Dispose()
        {
            // Closing the host ends the listener once the test class is done.
            host.Close();
        }
    }

    /// <summary>
    /// Calls AdresseReg as the native caller does and reads the records back with Marshal.
    /// </summary>
    public class AdresseRegTests : IClassFixture<RegisterFixture>
    {
        /// <summary>
        /// The array always has 40 slots, matching the entry point. Unfilled slots stay zero, and
        /// more than 40 strings would throw IndexOutOfRangeException.
        /// </summary>
        private static IntPtr[] Slots(params string[] strings)
        {
            IntPtr[] input = new IntPtr[40];
            for (int i = 0; i < strings.Length; i++)
                input[i] = Marshal.StringToHGlobalUni(strings[i]);
            return input;
        }

        private static IntPtr SearchPage(int page, int pageSize, params string[] strings)
        {
            // pInstance is discarded, so callers only ever see the output block.
            IntPtr output, pInstance;
            AdresseReg.DLL_SearchResultPage(Slots(strings), page, pageSize, out output, out pInstance);
            return output;
        }

        private static T Read<T>(IntPtr array, int index = 0)
        {
            // Element index of a back-to-back array starts at index times the struct size past the
            // array start; index 4 is four struct sizes in.
            return Marshal.PtrToStructure<T>(array + index * Marshal.SizeOf<T>());
        }

        private static string Text(IntPtr bstr)
        {
            // Unlike the example's helper, this has no zero check, so every field a test reads
            // here must be filled.
            return Marshal.PtrToStringBSTR(bstr);
        }

        [Fact]
        public void PingGivesTheRegistersAnswer()
        {
            string answer;
            AdresseReg.Ping(out answer);
            Assert.Equal("The register holds 5 communication parties.", answer);
            IntPtr output, pInstance;
            AdresseReg.DLL_Ping(out output, out pInstance);
            // DLL_Ping hands back the same answer as a BSTR pointer in output.
            Assert.Equal(answer, Text(output));
        }

        [Fact]
        public void SearchPageGivesTheMatchesAsNativeRecords()
        {
            TSearchResult result = Read<TSearchResult>(SearchPage(1, 10, "Name", "LEGESENTER"));
            // The records must outlast the collector's moving and reuse of managed memory.
            for (int i = 0; i < 100000; i++) GC.KeepAlive(new string('x', 20));
            GC.Collect();
            // The struct was copied before the churn, but its pointer fields are followed only
            // now, so the asserts below check that the blocks themselves survived collection.
            Assert.Equal(1, result.TotalResults);
            TCommunicationParty party = Read<TCommunicationParty>(result.Results);
            Assert.Equal("Bergen Legesenter", Text(party.Name));
            Assert.Equal(1001, party.HerId);
            Assert.Equal((int)TCommunicationPartyType.Organization, party.TypeVal);
            Assert.Equal("Bergen", Text(party.Municipality.CodeText));
            Assert.Equal("post@bergenlegesenter.test", Text(Read<TElectronicAddress>(party.ElectronicAddresses).Address));
            Assert.Equal(new DateTime(2030, 12, 31), DateTime.FromOADate(party.Valid.ToDate));
            TSearchResultFacetEntry entry = Read<TSearchResultFacetEntry>(Read<TSearchFacet>(result.Facets).Entries);
            Assert.Equal("Organization", Text(entry.Text));
            Assert.Equal(1, entry.Hits);
        }

        [Fact]
        public void OneKeyValueSearchFillsTheRecord()
        {
            TSearchResult record;
            // This wrapper takes a single key/value pair and fills a managed TSearchResult
            // directly instead of returning a pointer.
            AdresseReg.Search("HerId", "2001", 1, 10, out record);
            Assert.Equal("Oslo Tannklinikk", Text(Read<TCommunicationParty>(record.Results).Name));
            IntPtr output;
            int outSize, totalResults;
            DateTime serverTime;
            AdresseReg.DLL_SearchResult2("Active", "true", 1, 2, out output, out outSize);
            // With a page size of 2, outSize counts only the rows on this page, while totalResults
            // below counts all 5 matches.
            Assert.Equal(2, outSize);
            AdresseReg.DLL_SearchResult_GetConst(output, out serverTime, out totalResults);
            Assert.Equal(5, totalResults);
            Assert.InRange(serverTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void SearchPageWithNoKeyValuePairReturnsNoRecord()
        {
            IntPtr output, pInstance;
            AdresseReg.DLL_SearchResultPage(new IntPtr[40], 1, 50, out output, out pInstance);
            // With all 40 slots zero there is no pair to search with, so both outputs stay zero.
            Assert.Equal(IntPtr.Zero, output);
            Assert.Equal(IntPtr.Zero, pInstance);
        }

        [Fact]
        public void SearchPageDropsTheTrailingKeyOfAnOddSlotCount()
        {
            // The lone trailing "Type" has no value and is dropped, so the count equals that of
            // the Name search alone.
            Assert.Equal(1, Read<TSearchResult>(SearchPage(1, 10, "Name", "legesenter", "Type")).TotalResults);
        }

        [Fact]
        public void SearchPageSearchesWithTwentyPairsWhenAllFortySlotsAreFilled()
        {
            string[] slots = new string[40];
            // Slots 0 to 37 hold 19 Active/true pairs, which match everyone, and slots 38 and 39
            // hold the twentieth pair. A total of 1 instead of 5 shows that the last pair was
            // applied.
            for (int i = 0; i < 38; i += 2)
            {
                slots[i] = "Active";
                slots[i + 1] = "true";
            }
            slots[38] = "HerId";
            slots[39] = "2001";
            Assert.Equal(1, Read<TSearchResult>(SearchPage(1, 10, slots)).TotalResults);
        }

        [Fact]
        public void SearchPageBelowOneBecomesPageOneOfFifty()
        {
            TSearchResult result = Read<TSearchResult>(SearchPage(0, 0, "Active", "true"));
            Assert.Equal(5, result.TotalResults);
            Assert.Equal(2001, Read<TCommunicationParty>(result.Results, 4).HerId);
        }

        [Fact]
        public void SearchPageGivesADepartmentTypeThree()
        {
            TSearchResult result = Read<TSearchResult>(SearchPage(1, 10, "Type", "Department"));
            Assert.Equal((int)TCommunicationPartyType.Department, Read<TCommunicationParty>(result.Results).TypeVal);
        }

        [Fact]
        public void OrganizationDetailsByHerId()
        {
            IntPtr output, pInstance;
            AdresseReg.DLL_GetOrganizationDetails(1001, out output, out pInstance);
            // Each nested array pointer is read at index 0, so only the first department, code,
            // person and service are checked.
            TOrganization organization = Read<TOrganization>(output);
            Assert.Equal(912345678, organization.OrganizationNumber);
            Assert.Equal("Legekontor", Text(organization.BusinessType.CodeText));
            Assert.Equal("Fastlegepraksis", Text(Read<TDepartment>(organization.Departments).BusinessType.CodeText));
            Assert.Equal("86.211", Text(Read<TCode>(organization.IndustryCodes).CodeValue));
            Assert.Equal("Fastlege", Text(Read<TOrganizationPerson>(organization.People).Title));
            Assert.Equal("2. etasje", Text(Read<TService>(organization.Services).LocationDescription));
        }

        [Fact]
        public void OrganizationPersonDetailsByHerId()
        {
            IntPtr output, pInstance;
            AdresseReg.DLL_GetOrganizationPersonDetails(1004, out output, out pInstance);
            TOrganizationPerson person = Read<TOrganizationPerson>(output);
            Assert.Equal("Fastlege", Text(person.Title));
            Assert.Equal("Kari", Text(person.Person.FirstName));
            Assert.Equal("Nordmann", Text(person.Person.LastName));
            Assert.Equal("01017012345", Text(person.Person.CitizenId.Id));
            Assert.Equal("1234567", Text(person.Person.HPRInformation.HPRNo));
            TAuthorization authorization = Read<TAuthorization>(person.Person.HPRInformation.Authorizations);
            Assert.Equal("Lege", Text(authorization.Profession.CodeText));
            Assert.Equal("Full rekvisisjonsrett", Text(authorization.Requisition.TypeValue.CodeText));
            Assert.Equal("Allmennmedisin", Text(Read<TSpeciality>(authorization.Specialities).TypeValue.CodeText));
        }

        [Fact]
        public void DepartmentDetailsByHerId()
        {
            IntPtr output, pInstance;
            AdresseReg.DLL_GetDepartmentDetails(1002, out output, out pInstance);
            TDepartment department = Read<TDepartment>(output);
            Assert.Equal("Fastlegepraksis", Text(department.BusinessType.CodeText));
            Assert.Equal("Allmenn legetjeneste", Text(Read<TCode>(department.IndustryCodes).CodeText));
        }

        [Fact]
        public void UnknownHerIdGivesAnAllZeroRecord()
        {
            IntPtr output, pInstance;
            AdresseReg.DLL_GetOrganizationDetails(9999, out output, out pInstance);
            byte[] record = new byte[Marshal.SizeOf<TOrganization>()];
            Marshal.Copy(output, record, 0, record.Length);
            Assert.All(record, b => Assert.Equal(0, b));
        }

        [Fact]
        public void DisposeReleasesTheRecordAndZeroesThePointer()
        {
            IntPtr pInstance;
            IntPtr search = SearchPage(1, 10, "Name", "legesenter");
            // Each dispose takes the pointer by ref and sets it to zero, which the three asserts
            // below check after all releases are done.
            AdresseReg.DLL_DisposeSearchResult(ref search, out pInstance);
            IntPtr organization, person;
            AdresseReg.DLL_GetOrganizationDetails(1001, out organization, out pInstance);
            AdresseReg.DLL_DisposeOrganization(ref organization, out pInstance);
            AdresseReg.DLL_GetOrganizationPersonDetails(1004, out person, out pInstance);
            AdresseReg.DLL_DisposeOrganizationPerson(ref person, out pInstance);
            Assert.Equal(IntPtr.Zero, search);
            Assert.Equal(IntPtr.Zero, organization);
            Assert.Equal(IntPtr.Zero, person);
        }
    }
}
