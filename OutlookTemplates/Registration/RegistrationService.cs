/*
 * Carries a serial activation request to the licence registration service over SOAP and brings
 * back its answer. RegistrationDetails goes out through BeginRegister, and the reply arrives as a
 * Response whose Status says whether Data can be used. RegistrationServiceClient passes both
 * halves of the asynchronous pair to the WCF channel. A caller starts the call with BeginRegister
 * and later hands the same IAsyncResult to EndRegister.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace OutlookTemplates.Registration
{
    /// <summary>
    /// What the add-in sends the licence registration service to activate a serial.
    /// </summary>
    [DataContract]
    public class RegistrationDetails
    {
        [DataMember] public string UserHash { get; set; }
        [DataMember] public string ComputerHash { get; set; }
        [DataMember] public string Product { get; set; }
        [DataMember] public string ProductVersion { get; set; }
        [DataMember] public DateTime RegistrationDate { get; set; }
        [DataMember] public string Username { get; set; }
        [DataMember] public string Serial { get; set; }
    }

    [DataContract]
    public enum ResponseStatusType
    {
        [EnumMember] Success,
        [EnumMember] Failure
    }

    /// <summary>
    /// The service's answer; Data holds the licence when Status is Success.
    /// </summary>
    [DataContract]
    public class Response
    {
        [DataMember] public ResponseStatusType Status { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public string Data { get; set; }
    }

    [ServiceContract]
    public interface IRegistrationService
    {
        /// <summary>
        /// AsyncPattern makes WCF treat this method and EndRegister as one operation, Register, so
        /// EndRegister carries no attribute of its own.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRegister(RegistrationDetails details, AsyncCallback callback, object asyncState);

        Response EndRegister(IAsyncResult result);
    }

    /// <summary>
    /// SOAP client of the licence registration service; the caller sets Endpoint.Address.
    /// </summary>
    public class RegistrationServiceClient : ClientBase<IRegistrationService>, IRegistrationService
    {
        /// <summary>
        /// The binding is a plain BasicHttpBinding, and the starting address comes from the
        /// RegistrationServiceUrl setting.
        /// </summary>
        public RegistrationServiceClient()
            : base(new BasicHttpBinding(), new EndpointAddress(Properties.Settings.Default.RegistrationServiceUrl))
        {
        }

        public IAsyncResult BeginRegister(RegistrationDetails details, AsyncCallback callback, object asyncState)
        {
            return Channel.BeginRegister(details, callback, asyncState);
        }

        public Response EndRegister(IAsyncResult result)
        {
            return Channel.EndRegister(result);
        }
    }
}
