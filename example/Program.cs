/*
 * Acts as the native caller of the AdresseReg entry points. The command-line words become up to 40
 * unmanaged UTF-16 strings, and a search for page 1 with 10 rows returns a block that is read back
 * as TSearchResult, with its rows walked by element size. The first row's type then picks which
 * details call to make. Each block is read completely before it goes to its dispose call, and only
 * plain values of a copied row are used after that.
 */
using System;
using System.Runtime.InteropServices;

namespace LanleTix.Example
{
    /// <summary>
    /// Plays the native caller's part: searches with the key/value pairs of its command line,
    /// prints the records it gets back, reads the details of the first result and releases each
    /// record.
    /// </summary>
    class Program
    {
        static string Text(IntPtr bstr)
        {
            // A zero pointer prints as an empty string, so an empty field never reaches
            // PtrToStringBSTR.
            return bstr == IntPtr.Zero ? "" : Marshal.PtrToStringBSTR(bstr);
        }

        static void Main(string[] args)
        {
            // The entry point takes exactly 40 slots, so any argument past the fortieth is ignored
            // and slots without an argument stay IntPtr.Zero.
            IntPtr[] input = new IntPtr[40];
            for (int i = 0; i < args.Length && i < 40; i++)
                input[i] = Marshal.StringToHGlobalUni(args[i]);
            IntPtr output, pInstance;
            AdresseReg.DLL_SearchResultPage(input, 1, 10, out output, out pInstance);
            // A zero output means no record came back, which happens when the slots hold no
            // key/value pair.
            if (output == IntPtr.Zero)
            {
                Console.WriteLine("Give key/value pairs, for example: Name legesenter");
                return;
            }
            TSearchResult result = Marshal.PtrToStructure<TSearchResult>(output);
            Console.WriteLine("{0} found at {1}", result.TotalResults, DateTime.FromOADate(result.ServerTime));
            TCommunicationParty first = new TCommunicationParty();
            // At most 10 rows are read, matching the requested page size. Rows sit back to back,
            // so row i starts at Results plus i times the struct size; for example, the third row
            // is at offset 2 * SizeOf.
            for (int i = 0; i < Math.Min(result.TotalResults, 10); i++)
            {
                TCommunicationParty party = Marshal.PtrToStructure<TCommunicationParty>(result.Results + i * Marshal.SizeOf<TCommunicationParty>());
                string address = party.ElectronicAddresses == IntPtr.Zero ? ""
                    : Text(Marshal.PtrToStructure<TElectronicAddress>(party.ElectronicAddresses).Address);
                Console.WriteLine("{0} {1} ({2}), {3}, {4}, valid until {5:d}", party.HerId, Text(party.Name),
                    (TCommunicationPartyType)party.TypeVal, Text(party.Municipality.CodeText), address, DateTime.FromOADate(party.Valid.ToDate));
                // The copy keeps HerId and TypeVal by value, so both stay usable after the search
                // block is released below. Its pointer fields must not be read after that.
                if (i == 0) first = party;
            }
            // The search block is released before the details call, which is why nothing after
            // this line reads through its pointers.
            AdresseReg.DLL_DisposeSearchResult(ref output, out pInstance);

            // Only these three types have a details call, so a first row of any other type prints
            // nothing more.
            switch ((TCommunicationPartyType)first.TypeVal)
            {
                case TCommunicationPartyType.Organization:
                    AdresseReg.DLL_GetOrganizationDetails(first.HerId, out output, out pInstance);
                    TOrganization organization = Marshal.PtrToStructure<TOrganization>(output);
                    Console.WriteLine("Organization number {0}, {1}", organization.OrganizationNumber, Text(organization.BusinessType.CodeText));
                    AdresseReg.DLL_DisposeOrganization(ref output, out pInstance);
                    break;
                case TCommunicationPartyType.Person:
                    AdresseReg.DLL_GetOrganizationPersonDetails(first.HerId, out output, out pInstance);
                    TOrganizationPerson person = Marshal.PtrToStructure<TOrganizationPerson>(output);
                    Console.WriteLine("{0} {1}, {2}, HPR number {3}", Text(person.Person.FirstName), Text(person.Person.LastName),
                        Text(person.Title), Text(person.Person.HPRInformation.HPRNo));
                    AdresseReg.DLL_DisposeOrganizationPerson(ref output, out pInstance);
                    break;
                case TCommunicationPartyType.Department:
                    AdresseReg.DLL_GetDepartmentDetails(first.HerId, out output, out pInstance);
                    Console.WriteLine("Department, {0}", Text(Marshal.PtrToStructure<TDepartment>(output).BusinessType.CodeText));
                    // A department has no release of its own; its block is organization-sized.
                    AdresseReg.DLL_DisposeOrganization(ref output, out pInstance);
                    break;
            }
        }
    }
}
