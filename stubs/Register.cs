// The register's stand-in: a small working replacement for the address register's
// CommunicationParty service, which cannot be had here. It serves the parties of a data file over
// basicHttpBinding at the address of src/app.config's client endpoint, with the five operations
// that CommunicationPartyServiceClient calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using LanleTix.AR.Service;

namespace LanleTix.Stubs
{
    [ServiceContract(Name = "ICommunicationPartyService", Namespace = "http://register.nhn.no/CommunicationParty")]
    public interface IRegister
    {
        [OperationContract(Action = Register.Actions + "Ping", ReplyAction = Register.Actions + "PingResponse")]
        string Ping();

        [OperationContract(Action = Register.Actions + "Search", ReplyAction = Register.Actions + "SearchResponse")]
        SearchResult Search([MessageParameter(Name = "search")] CommunicationPartySearch search1);

        [OperationContract(Action = Register.Actions + "GetOrganizationDetails", ReplyAction = Register.Actions + "GetOrganizationDetailsResponse")]
        Organization GetOrganizationDetails(int herId);

        [OperationContract(Action = Register.Actions + "GetOrganizationPersonDetails", ReplyAction = Register.Actions + "GetOrganizationPersonDetailsResponse")]
        OrganizationPerson GetOrganizationPersonDetails(int herId);

        [OperationContract(Action = Register.Actions + "GetDepartmentDetails", ReplyAction = Register.Actions + "GetDepartmentDetailsResponse")]
        Department GetDepartmentDetails(int herId);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Register : IRegister
    {
        internal const string Actions = "http://register.nhn.no/CommunicationParty/ICommunicationPartyService/";

        /// <summary>
        /// Every party the file holds, those inside an organization included.
        /// </summary>
        private readonly CommunicationParty[] parties;

        public Register(IEnumerable<CommunicationParty> parties)
        {
            this.parties = parties.SelectMany(Within).ToArray();
        }

        private static IEnumerable<CommunicationParty> Within(CommunicationParty party)
        {
            Organization organization = party as Organization;
            IEnumerable<CommunicationParty> inside = organization == null ? Enumerable.Empty<CommunicationParty>()
                : organization.Departments.Concat<CommunicationParty>(organization.People).Concat(organization.Services);
            return new[] { party }.Concat(inside.SelectMany(Within));
        }

        public string Ping()
        {
            return "The register holds " + parties.Length + " communication parties.";
        }

        /// <summary>
        /// A party matches when, for every constraint, the text of the member that the key names
        /// contains the value, ignoring case.
        /// </summary>
        public SearchResult Search(CommunicationPartySearch search1)
        {
            if (search1.Page < 1 || search1.PageSize < 1)
                throw new FaultException("Page and PageSize start at 1.");
            CommunicationParty[] matches = parties.Where(party => search1.SearchConstraints.All(constraint =>
                MemberText(party, constraint.Key).IndexOf(constraint.Value, StringComparison.OrdinalIgnoreCase) >= 0)).ToArray();
            SearchFacet byType = new SearchFacet { CodeValue = "Type", Name = "Type" };
            byType.Entries = matches.GroupBy(party => party.Type).Select(group => new SearchResultFacetEntry
                { Hits = group.Count(), Text = group.Key.ToString(), Type = "CommunicationPartyType", Value = ((int)group.Key).ToString() }).ToArray();
            return new SearchResult
            {
                Facets = new[] { byType },
                Results = matches.Skip((search1.Page - 1) * search1.PageSize).Take(search1.PageSize).ToArray(),
                ServerTime = DateTime.Now,
                TotalResults = matches.Length,
            };
        }

        private static string MemberText(CommunicationParty party, string member)
        {
            System.Reflection.PropertyInfo property = party.GetType().GetProperty(member);
            return property == null ? "" : Convert.ToString(property.GetValue(party, null));
        }

        public Organization GetOrganizationDetails(int herId)
        {
            return Find<Organization>(herId);
        }

        public OrganizationPerson GetOrganizationPersonDetails(int herId)
        {
            return Find<OrganizationPerson>(herId);
        }

        public Department GetDepartmentDetails(int herId)
        {
            return Find<Department>(herId);
        }

        private T Find<T>(int herId) where T : CommunicationParty
        {
            return parties.OfType<T>().FirstOrDefault(party => party.HerId == herId);
        }

        /// <summary>
        /// Opens the register of the data file (by default register.xml beside the program) at the
        /// address of the configuration's first client endpoint.
        /// </summary>
        public static ServiceHost Start(string file = null)
        {
            file = file ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "register.xml");
            CommunicationParty[] parties;
            using (FileStream stream = File.OpenRead(file))
                parties = (CommunicationParty[])new DataContractSerializer(typeof(CommunicationParty[])).ReadObject(stream);
            ClientSection clients = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            ServiceHost host = new ServiceHost(new Register(parties), clients.Endpoints[0].Address);
            host.AddServiceEndpoint(typeof(IRegister), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            ServiceHost host = Start(args.Length > 0 ? args[0] : null);
            Console.WriteLine("The register's stand-in listens at " + host.BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
