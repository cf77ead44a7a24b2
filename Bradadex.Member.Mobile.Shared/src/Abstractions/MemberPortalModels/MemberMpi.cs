namespace Bradadex.Member.Mobile.Abstractions.MemberPortalModels
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class MemberMpi
    {
        [Newtonsoft.Json.JsonPropertyAttribute("mpiId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MpiId { get; set; }
    }
}
