/*
 * Connects a WCF communication-party service client to native callers. The static DLL_* entry
 * points send a search or detail request through the shared _client, have a fresh AdresseReg
 * instance translate the response with its AssignToRecord overloads into the explicit-layout
 * structs declared here, and return the address of one AllocHGlobal block. During translation,
 * ToBSTR and ToNative put each string and nested array in unmanaged memory and chain a matching
 * free onto the instance's nested action; the entry point then files that action in the static
 * _nested map under the returned block's address. The DLL_Dispose* functions look that address up,
 * run the chained frees and release the block. The struct offsets leave four bytes per IntPtr, so
 * the layouts match a 32-bit process.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel;

namespace LanleTix
{
    /// <summary>
    /// A four-byte header that opens TSearchFacet and TSearchResultFacetEntry. No Size is given, so
    /// its marshaled size comes from the single Int32. The AssignToRecord overloads never write it,
    /// so native callers always see it as zero.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    struct TExtensionData
    {
        [FieldOffset(0)] internal Int32 ServerTime; 
    };

    /// <summary>
    /// The same four-byte header, with its size fixed explicitly. It opens TElectronicAddress,
    /// TCode and TPhysicalAddress, and no AssignToRecord overload writes it, so it stays zero.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    struct TExtensionDataObject
    {
        [FieldOffset(0)] internal Int32 ServerTime; 
    };



    /// <summary>
    /// Facet record of 16 bytes. CodeValue and Name hold BSTRs from ToBSTR, and Entries holds the
    /// address of a TSearchResultFacetEntry block from ToNative, or zero when the facet's entry
    /// list is empty.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    struct TSearchFacet
    {
        [FieldOffset(0)] internal TExtensionData ExtensionData;
        [FieldOffset(4)] internal IntPtr CodeValue;
        [FieldOffset(8)] internal IntPtr Entries;
        [FieldOffset(12)] internal IntPtr Name;
    }

    /// <summary>
    /// Electronic address record of 20 bytes. Address and TypeCodeValue are BSTRs, and LastChanged
    /// is a DateTime converted with ToOADate and placed at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    struct TElectronicAddress
    {
        [FieldOffset(0)] internal TExtensionDataObject ExtensionData;
        [FieldOffset(4)] internal IntPtr Address;
        [FieldOffset(8)] internal double LastChanged;
        [FieldOffset(16)] internal IntPtr TypeCodeValue;
    }

    /// <summary>
    /// Code record of 20 bytes: three BSTRs and the integer OID. Many records embed it by value, so
    /// the field after it sits 20 bytes later; for example, TRequisition puts Valid at 8 + 20 = 28.
    /// A null service Code becomes an all-zero TCode.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    struct TCode
    {
        [FieldOffset(0)] internal TExtensionDataObject ExtensionData;
        [FieldOffset(4)] internal IntPtr CodeText;
        [FieldOffset(8)] internal IntPtr CodeValue;
        [FieldOffset(12)] internal Int32 OID;
        [FieldOffset(16)] internal IntPtr SimpleType;
    }

    /// <summary>
    /// Physical address record of 36 bytes. The double LastChanged sits at offset 12, which is only
    /// 4-byte aligned, so the layout depends on the explicit offsets rather than natural packing.
    /// Five fields are BSTRs, and PostalCode is copied as an Int32.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 36)]
    struct TPhysicalAddress
    {
        [FieldOffset(0)] internal TExtensionDataObject ExtensionData;
        [FieldOffset(4)] internal IntPtr City;
        [FieldOffset(8)] internal IntPtr Description;
        [FieldOffset(12)] internal double LastChanged;
        [FieldOffset(20)] internal Int32 PostalCode;
        [FieldOffset(24)] internal IntPtr Postbox;
        [FieldOffset(28)] internal IntPtr StreetAddress;
        [FieldOffset(32)] internal IntPtr TypeCodeValue;
    }

    struct TTestowy
    {
        internal Int32 TotalResults;
        internal Int32 TotalResultsx10;
    }

    /// <summary>
    /// Facet entry record with no declared Size. Its marshaled size ends with the last pointer, 16
    /// + 4 = 20 bytes, and that is the stride ToNative uses. TypeVal carries the entry's Type
    /// string as a BSTR, not a number.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    struct TSearchResultFacetEntry
    {
        [FieldOffset(0)] internal TExtensionData ExtensionData;
        [FieldOffset(4)] internal Int32 Hits;
        [FieldOffset(8)] internal IntPtr Text;
        [FieldOffset(12)] internal IntPtr TypeVal;
        [FieldOffset(16)] internal IntPtr Value;
    };

    /// <summary>
    /// A validity window made of two OLE Automation date doubles, converted from the service
    /// Period's From and To.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    struct TPeriod
    {
        [FieldOffset(0)] internal double FromDate;
        [FieldOffset(8)] internal double ToDate;
    }

    /// <summary>
    /// The top-level search record handed to native callers. Facets points at a TSearchFacet block
    /// and Results at a TCommunicationParty block, and each is zero when its list is empty. Neither
    /// block's element count is stored here: DLL_SearchResult2 reports the Results count through
    /// outSize, while TotalResults is the service's own figure, copied as is.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    struct TSearchResult
    {
        [FieldOffset(0)] internal IntPtr Facets;
        [FieldOffset(4)] internal IntPtr Results;
        [FieldOffset(8)] internal double ServerTime;
        [FieldOffset(16)] internal Int32 TotalResults;
    }

    /// <summary>
    /// Active crosses as a 4-byte BOOL; TypeVal is in TCommunicationPartyType's numbering.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 112)]
    struct TCommunicationParty
    {
        [FieldOffset(0)] internal bool Active;
        [FieldOffset(4)] internal IntPtr DisplayName;
        /// <summary>
        /// Address of a TElectronicAddress block, or zero for an empty list.
        /// </summary>
        [FieldOffset(8)] internal IntPtr ElectronicAddresses;
        [FieldOffset(12)] internal Int32 HerId;
        [FieldOffset(16)] internal double LastChanged;
        /// <summary>
        /// An embedded TCode spanning bytes 24 to 44, so Name follows at 44.
        /// </summary>
        [FieldOffset(24)] internal TCode Municipality;
        [FieldOffset(44)] internal IntPtr Name;
        [FieldOffset(48)] internal TCode ParentBusinessType;
        [FieldOffset(68)] internal Int32 ParentHerId;
        [FieldOffset(72)] internal IntPtr ParentName;
        [FieldOffset(76)] internal Int32 ParentOrganizationNumber;
        /// <summary>
        /// Address of a TPhysicalAddress block, or zero for an empty list.
        /// </summary>
        [FieldOffset(80)] internal IntPtr PhysicalAddresses;
        [FieldOffset(84)] internal double ServerTime;
        /// <summary>
        /// Set from the service's CommunicationPartyType by the switch in AssignToRecord. A type
        /// that no case names leaves it at 0.
        /// </summary>
        [FieldOffset(92)] internal Int32 TypeVal;
        /// <summary>
        /// An embedded TPeriod covering bytes 96 to 112, which ends the declared size.
        /// </summary>
        [FieldOffset(96)] internal TPeriod Valid;
    }

    /// <summary>
    /// Organization record of 40 bytes that starts with an embedded TCode. Departments,
    /// IndustryCodes, People and Services each hold the address of a block built by an array
    /// overload of AssignToRecord and released with the record, or zero when that list is empty.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    struct TOrganization
    {
        [FieldOffset(0)] internal TCode BusinessType;
        [FieldOffset(20)] internal IntPtr Departments;
        [FieldOffset(24)] internal IntPtr IndustryCodes;
        [FieldOffset(28)] internal Int32 OrganizationNumber;
        [FieldOffset(32)] internal IntPtr People;
        [FieldOffset(36)] internal IntPtr Services;
    }

    /// <summary>
    /// Department record of 28 bytes: a TCode at bytes 0 to 20, followed by two block addresses
    /// filled the same way as in TOrganization.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    struct TDepartment
    {
        [FieldOffset(0)] internal TCode BusinessType;
        [FieldOffset(20)] internal IntPtr IndustryCodes;
        [FieldOffset(24)] internal IntPtr People;
    }

    /// <summary>
    /// Service record of 24 bytes: an embedded TCode followed by the location description as a
    /// BSTR.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    struct TService
    {
        [FieldOffset(0)] internal TCode Code;
        [FieldOffset(20)] internal IntPtr LocationDescription;
    }

    /// <summary>
    /// Citizen id record of 28 bytes. CitizenIdType is the service enum narrowed to one byte and is
    /// followed by three padding bytes, so the Id BSTR starts at 4; the embedded Sex code fills
    /// bytes 8 to 28.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    struct TCitizenId
    {
        [FieldOffset(0)] internal Byte CitizenIdType;
        [FieldOffset(4)] internal IntPtr Id;
        [FieldOffset(8)] internal TCode Sex;
    }

    /// <summary>
    /// 44 bytes: an OLE Automation date, an embedded TCode at bytes 8 to 28 and a TPeriod at bytes
    /// 28 to 44.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 44)]
    struct TRequisition
    {
        [FieldOffset(0)] internal double LastChanged;
        [FieldOffset(8)] internal TCode TypeValue;
        [FieldOffset(28)] internal TPeriod Valid;
    }

    /// <summary>
    /// Same 44-byte layout as TRequisition, filled by its own AssignToRecord overload.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 44)]
    struct TSpeciality
    {
        [FieldOffset(0)] internal double LastChanged;
        [FieldOffset(8)] internal TCode TypeValue;
        [FieldOffset(28)] internal TPeriod Valid;
    }

    /// <summary>
    /// Specialities is the address of a TSpeciality array.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 112)]
    struct TAuthorization
    {
        [FieldOffset(0)] internal double LastChanged;
        [FieldOffset(8)] internal TCode Profession;
        /// <summary>
        /// An embedded TRequisition at bytes 28 to 72, so Specialities follows at 72.
        /// </summary>
        [FieldOffset(28)] internal TRequisition Requisition;
        [FieldOffset(72)] internal IntPtr Specialities;
        /// <summary>
        /// Filled from the service Authorization's Type through the TCode overload.
        /// </summary>
        [FieldOffset(76)] internal TCode TypeValue;
        [FieldOffset(96)] internal TPeriod Valid;
    }

    /// <summary>
    /// 16 bytes: the address of a TAuthorization block (zero when the list is null or empty), the
    /// HPR number as a BSTR, and an OLE Automation date.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    struct THPRInformation
    {
        [FieldOffset(0)] internal IntPtr Authorizations;
        [FieldOffset(4)] internal IntPtr HPRNo;
        [FieldOffset(8)] internal double LastChanged;
    }

    /// <summary>
    /// Person record of 92 bytes. It embeds TCitizenId at bytes 8 to 36, THPRInformation at 40 to
    /// 56 and the Sex TCode at 72 to 92; the names are BSTRs. A null service Person leaves every
    /// field zero.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 92)]
    struct TPerson
    {
        [FieldOffset(0)] internal double BirthDate;
        [FieldOffset(8)] internal TCitizenId CitizenId;
        [FieldOffset(36)] internal IntPtr FirstName;
        [FieldOffset(40)] internal THPRInformation HPRInformation;
        [FieldOffset(56)] internal double LastChanged;
        [FieldOffset(64)] internal IntPtr LastName;
        [FieldOffset(68)] internal IntPtr MiddleName;
        [FieldOffset(72)] internal TCode Sex;
    }

    /// <summary>
    /// 104 bytes: a block address at 0, the embedded TPerson at bytes 4 to 96, a second block
    /// address at 96 and the Title BSTR at 100.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 104)]
    struct TOrganizationPerson
    {
        [FieldOffset(0)] internal IntPtr Organizations;
        [FieldOffset(4)] internal TPerson Person;
        [FieldOffset(96)] internal IntPtr Properties;
        [FieldOffset(100)] internal IntPtr Title;
    }


    // prosta klasa skonstruowana w celu przetestowania problemu w zakresie odpowiedzi serwera i przesyłanych typów danych
    [ComVisible(true), 
    ClassInterface(ClassInterfaceType.None)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]

    // Communication  Register: AR bez AdressRegister
    internal class AdresseReg
    {
        /// <summary>
        /// Shared by all static entry points. Each one reads it right after constructing an
        /// AdresseReg, so it uses the proxy that constructor has just made.
        /// </summary>
        private static LanleTix.AR.Service.CommunicationPartyServiceClient _client;
        /// <summary>
        /// The release of the nested arrays and BSTRs behind each record handed out, run by the
        /// DLL_Dispose* functions; nested collects them while this instance builds a record.
        /// </summary>
        private static Dictionary<IntPtr, Action> _nested = new Dictionary<IntPtr, Action>();
        /// <summary>
        /// A multicast delegate that ToBSTR and ToNative extend during one translation. It is null
        /// until the first allocation, and the entry point files it in _nested once the top-level
        /// block exists.
        /// </summary>
        private Action nested;
        private static Int32 tesciak;


        // Produkcyjny
        public static void Ping([MarshalAs(UnmanagedType.BStr)] out String output)
        {
            // Constructed only for its side effect: the constructor installs a fresh _client
            // before Ping runs. The reply goes back as a managed string marshaled as a BSTR.
            AdresseReg adresseReg = new AdresseReg();
            output = _client.Ping();
        }

        public static void Search([MarshalAs(UnmanagedType.BStr)] String sKey, [MarshalAs(UnmanagedType.BStr)] String sKeyValue, Int32 iPage, Int32 iPageSize, out TSearchResult output)
        {
            IntPtr record;
            Int32 size;
            // Builds the result block with a single key/value constraint. Inside
            // DLL_SearchResult2, an iPage below 1 becomes 1 and an iPageSize below 1 becomes 50.
            // The returned size, the Results count, is not used here.
            DLL_SearchResult2(sKey, sKeyValue, iPage, iPageSize, out record, out size);
            output = (TSearchResult)Marshal.PtrToStructure(record, typeof(TSearchResult));
            // The copy in output keeps pointing at the nested memory, so only the block goes.
            _nested.Remove(record);
            Marshal.FreeHGlobal(record);
        }

        public static void DLL_SearchResult([MarshalAs(UnmanagedType.LPArray, SizeConst = 40)] IntPtr[] input, out IntPtr output, out IntPtr pInstance)
        {
            // Fixed paging: the first page, with 50 records.
            DLL_SearchResultPage(input, 1, 50, out output, out pInstance);
        }

        public static void DLL_SearchResultPage([MarshalAs(UnmanagedType.LPArray, SizeConst = 40)] IntPtr[] input,
            Int32 iPage, Int32 iPageSize,
            out IntPtr output, out IntPtr pInstance)
        {
            // Both outputs start at zero, so the early return for an empty constraint list hands
            // back a zero output, which the dispose functions skip.
            output = IntPtr.Zero;
            pInstance = IntPtr.Zero;
            AdresseReg adresseReg = new AdresseReg();
            // Out-of-range paging falls back to page 1 and a page size of 50; for example, iPage 0
            // and iPageSize -5 become 1 and 50.
            if (iPage < 1) iPage = 1;
            if (iPageSize < 1) iPageSize = 50;
            LanleTix.AR.Service.CommunicationPartySearch entra = new LanleTix.AR.Service.CommunicationPartySearch();
            entra.Page = iPage;
            entra.PageSize = iPageSize;
            Int32 ssize = 40;
            // Scans at most 40 slots and stops at the first null pointer; slots are read as
            // alternating key and value strings, so the count of non-null slots before the first
            // null gives the pair count. If all 40 are non-null, ssize stays 40, so 20 pairs.
            for (Int32 i = 1; i <= 40; i++)
            {
                if (input[i - 1] == new IntPtr(0))
                {
                    ssize = i - 1;
                    break;
                }
            }
            // An unpaired trailing key is dropped: 5 non-null slots give ssize 4, so two pairs are
            // sent and the fifth string is ignored.
            if (ssize > 0 && ssize % 2 != 0)
            {
                ssize -= 1;
            }
            // With no pair, no request is sent and output stays zero; the constructor has still
            // replaced _client.
            if (ssize == 0) return; // nie ma co szukać!!!

            entra.SearchConstraints = new KeyValuePair<string, string>[ssize /2];
            for (Int32 i = 1; i <= ssize / 2; i++)
            {
                // Pair n (counting from 1) takes slot 2n-2 as the key and slot 2n-1 as the value,
                // both read as UTF-16; for example, n = 2 reads slots 2 and 3.
                entra.SearchConstraints[i - 1] = new KeyValuePair<string, string>(Marshal.PtrToStringUni(input[i * 2 - 2]), Marshal.PtrToStringUni(input[i * 2 - 1]));
            }

            // CommunicationPartySearch
            LanleTix.AR.Service.SearchResult entraSearchResult = _client.Search(entra);
            TSearchResult output_ = new LanleTix.TSearchResult();
            // The block is allocated before translation, but its contents are written only after
            // AssignToRecord has built every nested block, because the struct copy carries their
            // addresses.
            output = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TSearchResult)));
            adresseReg.AssignToRecord(entraSearchResult, out output_);
            Marshal.StructureToPtr(output_, output, true);
            // Files the release chain under the block's address, and DLL_DisposeSearchResult with
            // this same pointer runs it. If nothing nested was allocated, the stored action is
            // null, which ReleaseNested accepts.
            _nested[output] = adresseReg.nested;
        }

        /// <summary>
        /// for dll users
        /// </summary>
        public static void DLL_DisposeSearchResult([In, Out] ref IntPtr input, out IntPtr pInstance)
        {
            pInstance = IntPtr.Zero;
            if (input != new IntPtr(0))
            {
                // The fields are raw pointers, so DestroyStructure releases nothing behind them;
                // ReleaseNested frees the nested arrays and BSTRs and FreeHGlobal the block itself.
                // The caller's pointer is then set to zero, so a second call with the same
                // variable does nothing.
                Marshal.DestroyStructure(input, typeof(TSearchResult));
                ReleaseNested(input);
                Marshal.FreeHGlobal(input);
                input = new IntPtr(0);

            }

        }

        public static void DLL_Ping(out IntPtr output, out IntPtr pInstance)
        {
            pInstance = IntPtr.Zero;
            AdresseReg adresseReg = new AdresseReg();
            // This BSTR is not filed in _nested, so none of the DLL_Dispose* functions releases
            // it; the caller owns it.
            output = Marshal.StringToBSTR(_client.Ping());
        }

        /// <summary>
        /// dll on organisation
        /// </summary>
        public static void DLL_DisposeOrganization([In, Out] ref IntPtr input, out IntPtr pInstance)
        {
            // Same release order as DLL_DisposeSearchResult: nested data by address through
            // ReleaseNested, then the block, then the caller's pointer is set to zero.
            pInstance = IntPtr.Zero;
            if (input != new IntPtr(0))
            {
                Marshal.DestroyStructure(input, typeof(TOrganization));
                ReleaseNested(input);
                Marshal.FreeHGlobal(input);
                input = new IntPtr(0);
            }
        }

        /// <summary>
        /// for dll users
        /// </summary>
        public static void DLL_DisposeOrganizationPerson([In, Out] ref IntPtr input, out IntPtr pInstance)
        {
            // Same sequence again, for a block returned by DLL_GetOrganizationPersonDetails.
            pInstance = IntPtr.Zero;
            if (input != new IntPtr(0))
            {
                Marshal.DestroyStructure(input, typeof(TOrganizationPerson));
                ReleaseNested(input);
                Marshal.FreeHGlobal(input);
                input = new IntPtr(0);
            }

        }
        private static void ReleaseNested(IntPtr record)
        {
            Action release;
            if (_nested.TryGetValue(record, out release))
            {
                // The entry is removed before the actions run, so a second call with the same
                // address finds nothing. An address never filed in _nested is ignored.
                _nested.Remove(record);
                // The multicast delegate runs its frees in the order ToBSTR and ToNative added
                // them, and nested data is always added before the array that points at it.
                if (release != null) release();
            }
        }

        // na demo
        public static void DLL_SearchResult_GetConst(IntPtr input, out DateTime ServerTime, out Int32 TotalResults)
        {
            // Reads the block in place without taking ownership. ServerTime turns the stored OLE
            // Automation double back into a DateTime.
            TSearchResult record = (TSearchResult)Marshal.PtrToStructure(input, typeof(TSearchResult));
            ServerTime = DateTime.FromOADate(record.ServerTime);
            TotalResults = record.TotalResults;
        }

        public static void DLL_SearchResult2(String sKey, String sKeyValue, Int32 iPage, Int32 iPageSize,
            out IntPtr output, out Int32 outSize)
        {
            // Unlike DLL_SearchResultPage, this always sends exactly one constraint, built
            // straight from sKey and sKeyValue, and it allocates the block before calling the
            // service.
            outSize = 0;
            AdresseReg adresseReg = new AdresseReg();
            output = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TSearchResult)));

            if (iPage < 1) iPage = 1;
            if (iPageSize < 1) iPageSize = 50;

            LanleTix.AR.Service.CommunicationPartySearch entra = new LanleTix.AR.Service.CommunicationPartySearch();
            entra.Page = iPage;
            entra.PageSize = iPageSize;

            entra.SearchConstraints = new KeyValuePair<string, String>[1];

            entra.SearchConstraints[0] = new KeyValuePair<string, String>(sKey, sKeyValue);
            LanleTix.AR.Service.SearchResult Response = _client.Search(entra);
            TSearchResult output_;
            adresseReg.AssignToRecord(Response, out output_);
            Marshal.StructureToPtr(output_, output, true);
            _nested[output] = adresseReg.nested;
            // outSize is the number of TCommunicationParty records in the Results block, a count
            // the struct itself does not hold.
            outSize = Response.Results.GetLength(0);
        }

        /// <summary>
        /// for dll users
        /// </summary>
        public static void DLL_GetOrganizationDetails(Int32 iHerId, out IntPtr output, out IntPtr pInstance)
        {
            pInstance = IntPtr.Zero;
            AdresseReg adresseReg = new AdresseReg();
            // Building adresseReg first creates a new shared _client with credentials from the config
            // file; this call then uses that client.
            LanleTix.AR.Service.Organization entra = _client.GetOrganizationDetails(iHerId);
            TOrganization entraDLL = new TOrganization();
            adresseReg.AssignToRecord(entra, out entraDLL);
            // The block is allocated only after translation and is sized by the marshaled size of
            // TOrganization, 40 bytes.
            output = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TOrganization)));

            Marshal.StructureToPtr(entraDLL, output, true);
            _nested[output] = adresseReg.nested;
        }


        /// <summary>
        /// for dll users
        /// </summary>
        public static void DLL_GetOrganizationPersonDetails(Int32 iHerId, out IntPtr output, out IntPtr pInstance)
        {
            pInstance = IntPtr.Zero;
            AdresseReg adresseReg = new AdresseReg();
            LanleTix.AR.Service.OrganizationPerson entra = _client.GetOrganizationPersonDetails(iHerId);
            TOrganizationPerson entraDLL = new TOrganizationPerson();
            // Translation fills the embedded TPerson and the nested blocks, and the struct copy
            // then carries their addresses into the 104-byte block.
            adresseReg.AssignToRecord(entra, out entraDLL);
            output = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TOrganizationPerson)));

            Marshal.StructureToPtr(entraDLL, output, true);
            _nested[output] = adresseReg.nested;
        }

        public static void DLL_GetDepartmentDetails(Int32 iHerId, out IntPtr output, out IntPtr pInstance)
        {
            pInstance = IntPtr.Zero;
            AdresseReg adresseReg = new AdresseReg();
            // Same steps as DLL_GetOrganizationDetails, using the department translation.
            LanleTix.AR.Service.Department entra = _client.GetDepartmentDetails(iHerId);
            TDepartment entraDLL = new TDepartment();
            adresseReg.AssignToRecord(entra, out entraDLL);
            output = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TOrganization)));

            Marshal.StructureToPtr(entraDLL, output, true);
            _nested[output] = adresseReg.nested;
        }

        public static void TestArray([MarshalAs(UnmanagedType.LPArray, SizeConst = 40)] IntPtr[] input)
        {
            String xxs;

            // Reads slots 0 to 3 as UTF-16 strings into the same local; nothing is returned or
            // stored.
            xxs = Marshal.PtrToStringUni(input[0]);
            xxs = Marshal.PtrToStringUni(input[1]);
            xxs = Marshal.PtrToStringUni(input[2]);
            xxs = Marshal.PtrToStringUni(input[3]);
        }

        // A BSTR released with the record.
        private IntPtr ToBSTR(String input)
        {
            // A null input gives a zero pointer. The lambda captures this call's own output local,
            // so each chained action frees exactly the BSTR it was made for.
            IntPtr output = Marshal.StringToBSTR(input);
            nested += () => Marshal.FreeBSTR(output);
            return output;
        }

        // The records copied into a block from the global allocator, released with the record.
        private IntPtr ToNative<T>(T[] input)
        {
            // SizeOf gives the marshaled size, so the stride matches the explicit layouts: three
            // TCode records take 3 × 20 = 60 bytes, with elements at 0, 20 and 40.
            Int32 size = Marshal.SizeOf(typeof(T));
            IntPtr output = Marshal.AllocHGlobal(size * input.Length);
            for (Int32 i = 0; i < input.Length; i++)
                Marshal.StructureToPtr(input[i], output + i * size, false);
            nested += () => Marshal.FreeHGlobal(output);
            return output;
        }

        // translacje
        public void AssignToRecord(LanleTix.AR.Service.SearchResult entraSearchResult, out TSearchResult output_)
        {
            // Starts from an all-zero record, so Results stays zero when the service returns no
            // results.
            output_ = new TSearchResult();
            output_.TotalResults = entraSearchResult.TotalResults;
            // The DateTime is stored as an OLE Automation double, the form
            // DLL_SearchResult_GetConst reads back.
            output_.ServerTime = entraSearchResult.ServerTime.ToOADate();
            AssignToRecord(entraSearchResult.Facets, out output_.Facets);
            if (entraSearchResult.Results.GetLength(0) > 0)
            {
                // A managed array is built first. Each element's BSTRs and nested blocks are
                // allocated and chained while it is filled, before ToNative copies the whole
                // array.
                TCommunicationParty[] abyresults = new TCommunicationParty[entraSearchResult.Results.GetLength(0)];
                for (Int32 i = 0; i < entraSearchResult.Results.GetLength(0); i++)
                {
                    abyresults[i].Active = entraSearchResult.Results[i].Active;
                    abyresults[i].DisplayName = ToBSTR(entraSearchResult.Results[i].DisplayName);
                    AssignToRecord(entraSearchResult.Results[i].ElectronicAddresses, out abyresults[i].ElectronicAddresses);
                    abyresults[i].HerId = entraSearchResult.Results[i].HerId;
                    abyresults[i].LastChanged = entraSearchResult.Results[i].LastChanged.ToOADate();
                    AssignToRecord(entraSearchResult.Results[i].Municipality, out abyresults[i].Municipality);
                    abyresults[i].Name = ToBSTR(entraSearchResult.Results[i].Name);
                    AssignToRecord(entraSearchResult.Results[i].ParentBusinessType, out abyresults[i].ParentBusinessType);
                    abyresults[i].ParentHerId = entraSearchResult.Results[i].ParentHerId;
                    abyresults[i].ParentName = ToBSTR(entraSearchResult.Results[i].ParentName);
                    abyresults[i].ParentOrganizationNumber = entraSearchResult.Results[i].ParentOrganizationNumber;
                    AssignToRecord(entraSearchResult.Results[i].PhysicalAddresses, out abyresults[i].PhysicalAddresses);
                    abyresults[i].ServerTime = entraSearchResult.Results[i].ServerTime.ToOADate();
                    // Maps the service enum onto TCommunicationPartyType case by case, by name. A
                    // value that no case names leaves TypeVal at 0, the array's default.
                    switch (entraSearchResult.Results[i].Type)
                    {
                        case LanleTix.AR.Service.CommunicationPartyType.None: { abyresults[i].TypeVal = (Int32)TCommunicationPartyType.None; break; }
                        case LanleTix.AR.Service.CommunicationPartyType.Person: { abyresults[i].TypeVal = (Int32)TCommunicationPartyType.Person; break; }
                        case LanleTix.AR.Service.CommunicationPartyType.Organization: { abyresults[i].TypeVal = (Int32)TCommunicationPartyType.Organization; break; }
                        case LanleTix.AR.Service.CommunicationPartyType.Service: { abyresults[i].TypeVal = (Int32)TCommunicationPartyType.Service; break; }
                        case LanleTix.AR.Service.CommunicationPartyType.Department: { abyresults[i].TypeVal = (Int32)TCommunicationPartyType.Department; break; }
                        case LanleTix.AR.Service.CommunicationPartyType.All: { abyresults[i].TypeVal = (Int32)TCommunicationPartyType.All; break; }
                    }
                    AssignToRecord(entraSearchResult.Results[i].Valid, out abyresults[i].Valid);
                }
                // The records are copied into a block of their own, so the address stays valid
                // when the collector moves or frees the managed array.
                output_.Results = ToNative(abyresults);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.ElectronicAddress[] input, out IntPtr output)
        {
            // An empty list gives a zero output, so no zero-byte block is allocated; ExtensionData
            // in each element stays zero.
            output = IntPtr.Zero;
            if (input.GetLength(0) > 0)
            {
                TElectronicAddress[] outIntPtr = new LanleTix.TElectronicAddress[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    outIntPtr[i].Address = ToBSTR(input[i].Address);
                    outIntPtr[i].LastChanged = input[i].LastChanged.ToOADate();
                    outIntPtr[i].TypeCodeValue = ToBSTR(input[i].TypeCodeValue);

                }
                output = ToNative(outIntPtr);

            }


        }

        public void AssignToRecord(LanleTix.AR.Service.PhysicalAddress[] input, out IntPtr output)
        {
            // Same pattern as the electronic-address overload: five BSTRs chained per element,
            // then one ToNative block.
            output = IntPtr.Zero;
            if (input.GetLength(0) > 0)
            {
                TPhysicalAddress[] outIntPtr = new LanleTix.TPhysicalAddress[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    outIntPtr[i].City = ToBSTR(input[i].City);
                    outIntPtr[i].Description = ToBSTR(input[i].Description);
                    outIntPtr[i].LastChanged = input[i].LastChanged.ToOADate();
                    outIntPtr[i].PostalCode = input[i].PostalCode;
                    outIntPtr[i].Postbox = ToBSTR(input[i].Postbox);
                    outIntPtr[i].StreetAddress = ToBSTR(input[i].StreetAddress);
                    outIntPtr[i].TypeCodeValue = ToBSTR(input[i].TypeCodeValue);
                }
                output = ToNative(outIntPtr);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Period input, out TPeriod output)
        {
            // struct TPeriod
            output.FromDate = input.From.ToOADate();
            output.ToDate = input.To.ToOADate();
        }

        public void AssignToRecord(LanleTix.AR.Service.SearchFacet[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            if (input.GetLength(0) > 0)
            {
                TSearchFacet[] outIntPtr = new LanleTix.TSearchFacet[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    outIntPtr[i].CodeValue = ToBSTR(input[i].CodeValue);
                    outIntPtr[i].Name = ToBSTR(input[i].Name);
                    // The entry block is built and chained before this facet array is copied, so
                    // each facet already holds its entry address when ToNative runs.
                    AssignToRecord(input[i].Entries, out outIntPtr[i].Entries);

                }
                output = ToNative(outIntPtr);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.SearchResultFacetEntry[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            if (input.GetLength(0) > 0)
            {
                TSearchResultFacetEntry[] outIntPtr = new LanleTix.TSearchResultFacetEntry[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    outIntPtr[i].Hits = input[i].Hits;
                    outIntPtr[i].Text = ToBSTR(input[i].Text);
                    outIntPtr[i].TypeVal = ToBSTR(input[i].Type);
                    outIntPtr[i].Value = ToBSTR(input[i].Value);

                }
                output = ToNative(outIntPtr);
            }

        }

        public void AssignToRecord(LanleTix.AR.Service.Code input, out TCode output)
        {
            // A null Code yields zero pointers and an OID of 0, so native readers see zero
            // pointers for an absent code.
            output = new TCode();
            if (input != null)
            {
                // struct TCode
                output.CodeText = ToBSTR(input.CodeText);
                output.CodeValue = ToBSTR(input.CodeValue);
                output.OID = input.OID;
                output.SimpleType = ToBSTR(input.SimpleType);
            }
        }
        public void AssignToRecord(LanleTix.AR.Service.Organization input, out TOrganization output)
        {
            // Null input leaves the record all zero, including every block address.
            output = new TOrganization();
            // struct TOrganization
            if (input != null)
            {
                AssignToRecord(input.BusinessType, out output.BusinessType);
                // struct TDepartment[] sub

                AssignToRecord(input.Departments, out output.Departments);
                AssignToRecord(input.IndustryCodes, out output.IndustryCodes);
                output.OrganizationNumber = input.OrganizationNumber;
                AssignToRecord(input.People, out output.People);
                AssignToRecord(input.Services, out output.Services);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.OrganizationPerson[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            if (input.GetLength(0) > 0)
            {
                // Each element is filled field by field, as the single-record overload further
                // down does, and then the whole array becomes one block.
                TOrganizationPerson[] outIntPtr = new LanleTix.TOrganizationPerson[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    AssignToRecord(input[i].Organizations, out outIntPtr[i].Organizations);
                    AssignToRecord(input[i].Person, out outIntPtr[i].Person);
                    AssignToRecord(input[i].Properties, out outIntPtr[i].Properties);
                    outIntPtr[i].Title = ToBSTR(input[i].Title);
                }
                output = ToNative(outIntPtr);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Organization[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            if (input.GetLength(0) > 0)
            {
                // Elements are filled field by field, the same way the single-Organization
                // overload fills non-null input.
                TOrganization[] outIntPtr = new LanleTix.TOrganization[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    AssignToRecord(input[i].BusinessType, out outIntPtr[i].BusinessType);
                    AssignToRecord(input[i].Departments, out outIntPtr[i].Departments);
                    AssignToRecord(input[i].IndustryCodes, out outIntPtr[i].IndustryCodes);
                    outIntPtr[i].OrganizationNumber = input[i].OrganizationNumber;
                    AssignToRecord(input[i].People, out outIntPtr[i].People);
                    AssignToRecord(input[i].Services, out outIntPtr[i].Services);

                }
                output = ToNative(outIntPtr);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Person input, out TPerson output)
        {
            output = new TPerson();
            if (input != null)
            {
                // The birth date becomes an OLE Automation double; the embedded citizen id, HPR
                // information and Sex code are filled in place by their own overloads.
                output.BirthDate = input.BirthDate.ToOADate();
                AssignToRecord(input.CitizenId, out output.CitizenId);

                output.FirstName = ToBSTR(input.FirstName);
                AssignToRecord(input.HPRInformation, out output.HPRInformation);
                output.LastChanged = input.LastChanged.ToOADate();
                output.LastName = ToBSTR(input.LastName);
                output.MiddleName = ToBSTR(input.MiddleName);
                AssignToRecord(input.Sex, out output.Sex);
            }
        }

        // niezbędne tablicami
        public void AssignToRecord(LanleTix.AR.Service.Code[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            // struct TCode
            if (input == null) return;
            if (input.GetLength(0) > 0)
            {
                TCode[] outIntPtr = new LanleTix.TCode[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    AssignToRecord(input[i], out outIntPtr[i]);
                }
                output = ToNative(outIntPtr);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Department[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            // struct TDepartment[] 
            // na struct TDepartment
            if (input.GetLength(0) > 0)
            {
                // Each department is translated in place by the single-Department overload, whose
                // nested blocks are chained first, then the array is copied.
                TDepartment[] outIntPtr = new LanleTix.TDepartment[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    AssignToRecord(input[i], out outIntPtr[i]);
                }
                output = ToNative(outIntPtr);
            }
        }
        public void AssignToRecord(LanleTix.AR.Service.Department input, out TDepartment output)
        {
            // Null input leaves the code and both block addresses zero.
            output = new TDepartment();
            if (input != null)
            {
                AssignToRecord(input.BusinessType, out output.BusinessType);
                AssignToRecord(input.IndustryCodes, out output.IndustryCodes);

                AssignToRecord(input.People, out output.People);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Service[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            if (input.GetLength(0) > 0)
            {
                // Each service is translated in place, then one block holds all the 24-byte
                // records.
                TService[] outIntPtr = new LanleTix.TService[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    AssignToRecord(input[i], out outIntPtr[i]);

                }
                output = ToNative(outIntPtr);
            }
        }


        public void AssignToRecord(LanleTix.AR.Service.Service input, out TService output)
        {
            // Null input leaves the code and the location pointer zero.
            output = new TService();
            if (input != null)
            {
                // struct TService
                AssignToRecord(input.Code, out output.Code);
                output.LocationDescription = ToBSTR(input.LocationDescription);

            }
        }

        // lok
        public void AssignToRecord(LanleTix.AR.Service.CitizenIdType input, out Byte output)
        {
            // A narrowing cast into the single-byte CitizenIdType field of TCitizenId.
            output = (Byte)input;
        }
        public void AssignToRecord(LanleTix.AR.Service.CitizenId input, out TCitizenId output)
        {
            // Null input leaves the type byte, the Id pointer and the Sex code zero.
            output = new TCitizenId();
            if (input != null)
            {
                // struct TCitizenId
                AssignToRecord(input.CitizenIdType, out output.CitizenIdType);
                output.Id = ToBSTR(input.Id);
                AssignToRecord(input.Sex, out output.Sex);
            }
        }


        public void AssignToRecord(LanleTix.AR.Service.HPRInformation input, out THPRInformation output)
        {
            // Null input leaves the authorization address, the HPR number and the date zero.
            output = new THPRInformation();
            // struct THPRInformation
            if (input != null)
            {
                AssignToRecord(input.Authorizations, out output.Authorizations);
                output.HPRNo = ToBSTR(input.HPRNo);
                output.LastChanged = input.LastChanged.ToOADate();
            }
        }

        // niezbędne tablicami
        public void AssignToRecord(LanleTix.AR.Service.Authorization[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            // Null input and empty input both give a zero address.
            if (input == null) return;
            if (input.GetLength(0) > 0)
            {
                TAuthorization[] outIntPtr = new LanleTix.TAuthorization[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    AssignToRecord(input[i], out outIntPtr[i]);

                }
                output = ToNative(outIntPtr);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Authorization input, out TAuthorization output)
        {
            output = new TAuthorization();
            // struct TAuthorization
            if (input != null)
            {
                // Three embedded records (Profession, Requisition and TypeValue) and the Valid
                // period are filled in place; only Specialities adds a block.
                output.LastChanged = input.LastChanged.ToOADate();
                AssignToRecord(input.Profession, out output.Profession);

                AssignToRecord(input.Requisition, out output.Requisition);
                AssignToRecord(input.Specialities, out output.Specialities);
                AssignToRecord(input.Type, out output.TypeValue);
                AssignToRecord(input.Valid, out output.Valid);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Requisition input, out TRequisition output)
        {
            output = new TRequisition();
            // struct TRequisition
            if (input != null)
            {
                // The Type code and the Valid period are written straight into the embedded
                // fields.
                output.LastChanged = input.LastChanged.ToOADate();
                AssignToRecord(input.Type, out output.TypeValue);
                AssignToRecord(input.Valid, out output.Valid);
            }
        }

        // niezbędne tablicami
        public void AssignToRecord(LanleTix.AR.Service.Speciality[] input, out IntPtr output)
        {
            output = IntPtr.Zero;
            // Null input and empty input both give a zero address.
            if (input == null) return;
            if (input.GetLength(0) > 0)
            {
                TSpeciality[] outIntPtr = new LanleTix.TSpeciality[input.GetLength(0)];
                for (Int32 i = 0; i < input.GetLength(0); i++)
                {
                    // przepisz kwerend odpowiedzi
                    AssignToRecord(input[i], out outIntPtr[i]);

                }
                output = ToNative(outIntPtr);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.Speciality input, out TSpeciality output)
        {
            output = new TSpeciality();
            // struct TSpeciality
            if (input != null)
            {
                // Fills the same three fields as the Requisition overload, into the TSpeciality
                // layout.
                output.LastChanged = input.LastChanged.ToOADate();
                AssignToRecord(input.Type, out output.TypeValue);
                AssignToRecord(input.Valid, out output.Valid);
            }
        }

        public void AssignToRecord(LanleTix.AR.Service.OrganizationPerson input, out TOrganizationPerson output)
        {
            // Null input leaves both block addresses, the embedded person and the title zero.
            output = new TOrganizationPerson();
            if (input != null)
            {
                AssignToRecord(input.Organizations, out output.Organizations);
                AssignToRecord(input.Person, out output.Person);
                AssignToRecord(input.Properties, out output.Properties);
                output.Title = ToBSTR(input.Title);
            }
        }

        /* Dawne funkcje */
        public void ResultReturn(LanleTix.AR.Service.CommunicationParty input, ref TCommunicationParty output)
        {
        }



        public void Assign_Facet(ref TSearchFacet output, LanleTix.AR.Service.SearchFacet input)
        {
        }

        public void Assign_Entry(ref TSearchResultFacetEntry output, LanleTix.AR.Service.SearchResultFacetEntry input)
        {
        }

        public void Assign_Result(ref TCommunicationParty output, LanleTix.AR.Service.CommunicationParty input)
        {

        }


        public void Assign_ElectronicAddress(ref TElectronicAddress output, LanleTix.AR.Service.ElectronicAddress input)
        {
        }

        public void Assign_PhysicalAddress(ref TPhysicalAddress output, LanleTix.AR.Service.PhysicalAddress input)
        {
        }


        public void Assign_Code(ref TCode output, LanleTix.AR.Service.Code input)
        {
        }

        public void Assign_Period(ref TPeriod output, LanleTix.AR.Service.Period input)
        {
        }

        public void Assign_Type(ref TCommunicationPartyType output, LanleTix.AR.Service.CommunicationPartyType input)
        {


        }



        /// <summary>
        /// Every construction aborts the static client and replaces it. The user name and password
        /// are read from the appSettings keys "username" and "password"; a missing key gives null.
        /// </summary>
        public AdresseReg()
        {
            // Abort ends the previous proxy at once instead of closing it gracefully.
            if (_client != null) _client.Abort();
            _client = new LanleTix.AR.Service.CommunicationPartyServiceClient();
            _client.ClientCredentials.UserName.UserName = System.Configuration.ConfigurationManager.AppSettings["username"];
            _client.ClientCredentials.UserName.Password = System.Configuration.ConfigurationManager.AppSettings["password"];
        }
    }

    /// <summary>
    /// Implements each IEndpointBehavior hook with an empty body, so adding it to an endpoint
    /// leaves binding parameters, validation and both runtimes as they are.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    class FaultFormatingBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Leave empty because we do not need any binding parameters modified.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)            
        {

        }

        public void Validate(ServiceEndpoint endpoint)
        {

        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {

        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            
        }

    }


}
