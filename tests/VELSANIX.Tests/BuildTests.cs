using System.Linq;
using Xunit;

namespace VELSANIX.Tests
{
    public class BuildTests
    {
        [Fact]
        public void FirstFilesAreInTheProgram()
        {
            var types = typeof(Permissions.ActionEnum).Assembly.GetTypes().Select(t => t.FullName).ToList();
            Assert.Contains("Common.JsonTokenType", types);
            Assert.Contains("XmlNodes.ResponseStatus", types);
            Assert.Contains("CatalogInterfaces.IAccessControl", types);
        }
    }
}
