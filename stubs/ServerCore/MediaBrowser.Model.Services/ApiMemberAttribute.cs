// Stand-in for the server core: the API documentation of a request property.
using System;

namespace MediaBrowser.Model.Services
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class ApiMemberAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsRequired { get; set; }
        public string DataType { get; set; }
        public string ParameterType { get; set; }
    }
}
