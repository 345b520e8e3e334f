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
