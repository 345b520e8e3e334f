namespace LanleTix.AR.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitizenIdType", Namespace="http://register.nhn.no/Common")]
    public enum CitizenIdType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SSN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HN = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FHN = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommunicationPartyType", Namespace="http://register.nhn.no/CommunicationParty")]
    public enum CommunicationPartyType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Person = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Department = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Service = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://register.nhn.no/CommunicationParty", ConfigurationName="AR.Service.ICommunicationPartyService")]
    public interface ICommunicationPartyService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/Ping", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/PingResponse" +
            "")]
        string Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/Search", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchResponse" +
            ""), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchGenericFaultFault" +
            "", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        SearchResult Search([System.ServiceModel.MessageParameterAttribute(Name="search")] CommunicationPartySearch search1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchById", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchByIdResponse" +
            ""), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchByIdGenericFaultF" +
            "ault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        CommunicationParty[] SearchById(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetCommunicationPartyDe" +
            "tails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetCommunicationPartyDe" +
            "tailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetCommunicati" +
            "onPartyDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        CommunicationParty GetCommunicationPartyDetails(int herId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrganizationDetai" +
            "ls", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrganizationDetai" +
            "lsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrgani" +
            "zationDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Organization GetOrganizationDetails(int herId);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetDepartmentDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetDepartmentDetailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetDepartmentDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Department GetDepartmentDetails(int herId);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetServiceDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetServiceDetailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetServiceDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Service GetServiceDetails(int herId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrganizationPerso" +
            "nDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrganizationPerso" +
            "nDetailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrgani" +
            "zationPersonDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        OrganizationPerson GetOrganizationPersonDetails(int herId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrganizationP" +
            "ersonDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrganizationP" +
            "ersonDetailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/Update" +
            "OrganizationPersonDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void UpdateOrganizationPersonDetails(OrganizationPersonUpdate p);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateServiceDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateServiceDetailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateServiceDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void UpdateServiceDetails(ServiceUpdate t);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrganizationDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrganizationDetailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrganizatio" +
            "nDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void UpdateOrganizationDetails(OrganizationUpdate org);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateDepartmentDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateDepartmentDetailsResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateDepartmentDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void UpdateDepartmentDetails(DepartmentUpdate org);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganizationPerson", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganizationPersonResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganizationPersonGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        OrganizationPerson CreateOrganizationPerson(OrganizationPersonCreate p);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateService", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateServiceResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateServiceGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Service CreateService(ServiceCreate t);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganization", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganizationResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganizatio" +
            "nGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Organization CreateOrganization(OrganizationCreate org);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateDepartment", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateDepartmentResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateDepartmentGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        Department CreateDepartment(DepartmentCreate org);

        [System.ServiceModel.OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SetCommunicationPartyVa" +
            "lid", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SetCommunicationPartyVa" +
            "lidResponse"), System.ServiceModel.FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SetCommunicati" +
            "onPartyValidGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        void SetCommunicationPartyValid(int herId, Period period);
    }
}

namespace LanleTix.AR.Service {

    [System.Runtime.Serialization.DataContractAttribute(Name="CommunicationParty", Namespace="http://register.nhn.no/CommunicationParty")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Organization))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Department))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Service))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrganizationPerson))]
    public class CommunicationParty {
        [System.Runtime.Serialization.DataMemberAttribute()] public bool Active { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string DisplayName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public ElectronicAddress[] ElectronicAddresses { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int HerId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Municipality { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Name { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code ParentBusinessType { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int ParentHerId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string ParentName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int ParentOrganizationNumber { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public PhysicalAddress[] PhysicalAddresses { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime ServerTime { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public CommunicationPartyType Type { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Period Valid { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Organization", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Organization : CommunicationParty {
        [System.Runtime.Serialization.DataMemberAttribute()] public Code BusinessType { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Department[] Departments { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code[] IndustryCodes { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int OrganizationNumber { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public OrganizationPerson[] People { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Service[] Services { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Department", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Department : CommunicationParty {
        [System.Runtime.Serialization.DataMemberAttribute()] public Code BusinessType { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code[] IndustryCodes { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public OrganizationPerson[] People { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Service", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Service : CommunicationParty {
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Code { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LocationDescription { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationPerson", Namespace="http://register.nhn.no/CommunicationParty")]
    public class OrganizationPerson : CommunicationParty {
        [System.Runtime.Serialization.DataMemberAttribute()] public Organization[] Organizations { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Person Person { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code[] Properties { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Title { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Person", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Person {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime BirthDate { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public CitizenId CitizenId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string FirstName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public HPRInformation HPRInformation { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string LastName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string MiddleName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Sex { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CitizenId", Namespace="http://register.nhn.no/CommunicationParty")]
    public class CitizenId {
        [System.Runtime.Serialization.DataMemberAttribute()] public CitizenIdType CitizenIdType { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Id { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Sex { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="HPRInformation", Namespace="http://register.nhn.no/CommunicationParty")]
    public class HPRInformation {
        [System.Runtime.Serialization.DataMemberAttribute()] public Authorization[] Authorizations { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string HPRNo { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Authorization", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Authorization {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Profession { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Requisition Requisition { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Speciality[] Specialities { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Type { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Period Valid { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Requisition", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Requisition {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Type { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Period Valid { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Speciality", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Speciality {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Code Type { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public Period Valid { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Code", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Code {
        [System.Runtime.Serialization.DataMemberAttribute()] public string CodeText { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string CodeValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int OID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string SimpleType { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Period", Namespace="http://register.nhn.no/CommunicationParty")]
    public class Period {
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime From { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime To { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ElectronicAddress", Namespace="http://register.nhn.no/CommunicationParty")]
    public class ElectronicAddress {
        [System.Runtime.Serialization.DataMemberAttribute()] public string Address { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string TypeCodeValue { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="PhysicalAddress", Namespace="http://register.nhn.no/CommunicationParty")]
    public class PhysicalAddress {
        [System.Runtime.Serialization.DataMemberAttribute()] public string City { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Description { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime LastChanged { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int PostalCode { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Postbox { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string StreetAddress { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string TypeCodeValue { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CommunicationPartySearch", Namespace="http://register.nhn.no/CommunicationParty")]
    public class CommunicationPartySearch {
        [System.Runtime.Serialization.DataMemberAttribute()] public int Page { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int PageSize { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.Collections.Generic.KeyValuePair<string, string>[] SearchConstraints { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SearchResult", Namespace="http://register.nhn.no/CommunicationParty")]
    public class SearchResult {
        [System.Runtime.Serialization.DataMemberAttribute()] public SearchFacet[] Facets { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public CommunicationParty[] Results { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public System.DateTime ServerTime { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public int TotalResults { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SearchFacet", Namespace="http://register.nhn.no/CommunicationParty")]
    public class SearchFacet {
        [System.Runtime.Serialization.DataMemberAttribute()] public string CodeValue { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public SearchResultFacetEntry[] Entries { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Name { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SearchResultFacetEntry", Namespace="http://register.nhn.no/CommunicationParty")]
    public class SearchResultFacetEntry {
        [System.Runtime.Serialization.DataMemberAttribute()] public int Hits { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Text { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Type { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()] public string Value { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="GenericFault", Namespace="http://register.nhn.no/Common")]
    public class GenericFault { }

    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationPersonUpdate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class OrganizationPersonUpdate { }

    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceUpdate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class ServiceUpdate { }

    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationUpdate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class OrganizationUpdate { }

    [System.Runtime.Serialization.DataContractAttribute(Name="DepartmentUpdate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class DepartmentUpdate { }

    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationPersonCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class OrganizationPersonCreate { }

    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class ServiceCreate { }

    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public class OrganizationCreate { }
}
namespace LanleTix.AR.Service {

    /// <summary>
    /// The register's proxy; its endpoint comes from the calling program's .config.
    /// </summary>
    public class CommunicationPartyServiceClient : System.ServiceModel.ClientBase<ICommunicationPartyService> {

        public CommunicationPartyServiceClient() {
        }

        public string Ping() {
            return base.Channel.Ping();
        }

        public SearchResult Search(CommunicationPartySearch search1) {
            return base.Channel.Search(search1);
        }

        public Organization GetOrganizationDetails(int herId) {
            return base.Channel.GetOrganizationDetails(herId);
        }

        public OrganizationPerson GetOrganizationPersonDetails(int herId) {
            return base.Channel.GetOrganizationPersonDetails(herId);
        }

        public Department GetDepartmentDetails(int herId) {
            return base.Channel.GetDepartmentDetails(herId);
        }
    }
}
