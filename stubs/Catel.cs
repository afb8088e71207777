// Stand-in for Catel, which no NuGet registry here serves: src/Confirm.cs names these two namespaces and calls nothing in them.
namespace Catel.Data {
}

namespace Catel.Logging {
}
