// Stand-in for the XboxCtrlrInput asset; the project names its namespace in using directives only.
namespace XboxCtrlrInput
{
    internal static class XboxCtrlrInputNamespace { }
}
