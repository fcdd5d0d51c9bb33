#pragma warning disable 1591

namespace EvlaDor.LorvoVex
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProductRegistrationsSoap", Namespace="http://www.vendor.example/supportservice/")]
    public class ProductRegistrations : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ProductRegistrations() {
            // Each new instance starts with the address in the application's config file, or with
            // the fixed one when the config has none. Callers may assign Url before a call to use
            // another endpoint. The SOAP action and namespace attributes on the methods keep the
            // fixed address.
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["EvlaDor.LorvoVex.ProductRegistrations"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "https://www.vendor.example/supportservice/productregistrations.asmx";
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/supportservice/RegisterProduct", RequestNamespace="http://www.vendor.example/supportservice/", ResponseNamespace="http://www.vendor.example/supportservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegisterProduct(string Reference, string Shop, string Password, string EMailAddress, string FirstName, string LastName, string Address, string ZipCode, string City, string Country, string PhoneNumber, string CompanyName, string VatNumber, bool Newsletter, string RegistrationType) {
            // Invoke looks up this method by the name string, so the string must match the C#
            // method name. It serializes the array by position against the declared parameters, so
            // the array order must match the parameter list. With the wrapped literal style each
            // parameter name becomes an XML element name, so renaming a parameter changes the
            // request sent. Newsletter is boxed here and serialized as a boolean. Server faults
            // come back as SoapException and transport failures as WebException.
            object[] results = this.Invoke("RegisterProduct", new object[] {
                        Reference,
                        Shop,
                        Password,
                        EMailAddress,
                        FirstName,
                        LastName,
                        Address,
                        ZipCode,
                        City,
                        Country,
                        PhoneNumber,
                        CompanyName,
                        VatNumber,
                        Newsletter,
                        RegistrationType});
            // The returned array holds the return value first and then any out parameters; there
            // are none here, so only index 0 is read and cast to string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegisterProduct(string Reference, string Shop, string Password, string EMailAddress, string FirstName, string LastName, string Address, string ZipCode, string City, string Country, string PhoneNumber, string CompanyName, string VatNumber, bool Newsletter, string RegistrationType, System.AsyncCallback callback, object asyncState) {
            // Builds the same positional array as RegisterProduct and returns at once without
            // waiting for the response. The callback runs when the response arrives, and
            // asyncState is handed back through the result's AsyncState.
            return this.BeginInvoke("RegisterProduct", new object[] {
                        Reference,
                        Shop,
                        Password,
                        EMailAddress,
                        FirstName,
                        LastName,
                        Address,
                        ZipCode,
                        City,
                        Country,
                        PhoneNumber,
                        CompanyName,
                        VatNumber,
                        Newsletter,
                        RegistrationType}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRegisterProduct(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running. It raises any fault or transport error
            // from the request here rather than in BeginRegisterProduct.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/supportservice/RegisterPCInfo", RequestNamespace="http://www.vendor.example/supportservice/", ResponseNamespace="http://www.vendor.example/supportservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegisterPCInfo(string Password, string EMailAddress, string FirstName, string LastName, string Address, string ZipCode, string City, string Country, string PhoneNumber, string CompanyName, string VatNumber, string RegistrationType, string Processor, string Memory, string Graphics, string Drives, string OperationSystem, string InternetBrowser) {
            // The argument order differs from RegisterProduct: RegistrationType is the 12th of 18
            // entries here but the 15th of 15 there, and Reference, Shop and Newsletter are
            // absent. Each list has to follow its own method's parameters.
            object[] results = this.Invoke("RegisterPCInfo", new object[] {
                        Password,
                        EMailAddress,
                        FirstName,
                        LastName,
                        Address,
                        ZipCode,
                        City,
                        Country,
                        PhoneNumber,
                        CompanyName,
                        VatNumber,
                        RegistrationType,
                        Processor,
                        Memory,
                        Graphics,
                        Drives,
                        OperationSystem,
                        InternetBrowser});
            // As with RegisterProduct, there are no out parameters, so the reply holds only the
            // single string return value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegisterPCInfo(string Password, string EMailAddress, string FirstName, string LastName, string Address, string ZipCode, string City, string Country, string PhoneNumber, string CompanyName, string VatNumber, string RegistrationType, string Processor, string Memory, string Graphics, string Drives, string OperationSystem, string InternetBrowser, System.AsyncCallback callback, object asyncState) {
            // Must list the same 18 values in the same order as RegisterPCInfo, since BeginInvoke
            // maps them to the parameters of the method named by the string.
            return this.BeginInvoke("RegisterPCInfo", new object[] {
                        Password,
                        EMailAddress,
                        FirstName,
                        LastName,
                        Address,
                        ZipCode,
                        City,
                        Country,
                        PhoneNumber,
                        CompanyName,
                        VatNumber,
                        RegistrationType,
                        Processor,
                        Memory,
                        Graphics,
                        Drives,
                        OperationSystem,
                        InternetBrowser}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRegisterPCInfo(System.IAsyncResult asyncResult) {
            // Pass only the IAsyncResult from BeginRegisterPCInfo; a result from another Begin
            // method would be read against the wrong operation.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/supportservice/GetProductTitle", RequestNamespace="http://www.vendor.example/supportservice/", ResponseNamespace="http://www.vendor.example/supportservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductTitle(string Reference) {
            // A one-element array for the single Reference parameter; it is sent as a Reference
            // element inside the GetProductTitle request element.
            object[] results = this.Invoke("GetProductTitle", new object[] {
                        Reference});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProductTitle(string Reference, System.AsyncCallback callback, object asyncState) {
            // Returns without waiting; the title is read later through EndGetProductTitle.
            return this.BeginInvoke("GetProductTitle", new object[] {
                        Reference}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetProductTitle(System.IAsyncResult asyncResult) {
            // Waits for the lookup to finish if it hasn't yet, then reads the title from index 0
            // in the same way as the blocking GetProductTitle.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}

#pragma warning restore 1591
