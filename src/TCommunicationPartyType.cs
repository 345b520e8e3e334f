/*
 * Lists communication party kinds, numbered implicitly from None = 0 to All = 5.
 */
namespace LanleTix {

    internal enum TCommunicationPartyType {
        
        None,
        
        Person,
        
        Organization,
        
        /// <summary>
        /// Department is 3 here but 8 in CommunicationPartyType, so plain integer casts between
        /// them mismatch.
        /// </summary>
        Department,
        
        Service,

        All,
    }
}
