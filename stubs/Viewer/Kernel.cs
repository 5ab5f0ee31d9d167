// Stand-in for the SCADA viewer's script API: screen logic, tags and service clients.
using Graphics;
using System.Collections.Generic;
namespace Kernel.Logic
{
    public interface IDocumentLogic
    {
        IGDocumentWrapper Document { set; }
    }

    public interface ILogicalUnit { }
}

namespace Kernel.Tag
{
    public interface ITagProperty
    {
        object ValueScript { get; set; }
    }

    public class ScriptTagWrapper
    {
        public string _Name { get; set; }
    }

    public static class ScreenTagItem
    {
        public static string NormalizeRuntimeCall(string call)
        {
            return call;
        }
    }

    public delegate void ScreenTagChangingHandler(string screenTag);
    public delegate void ScreenTagChangedHandler(string screenTag);
}

namespace Kernel.AppClient
{
    using Kernel.Tag;

    // The viewer's tag table, held in memory: one tag property per tag name.
    public static class ViewerTagManager
    {
        private class TagProperty : ITagProperty
        {
            public object ValueScript { get; set; }
        }

        private static readonly Dictionary<string, ITagProperty> m_Tags = new Dictionary<string, ITagProperty>();

        // The name may carry ";..." after the tag; the script passes true as the second argument in every call.
        public static ITagProperty GetTagProperty(string name, bool flag)
        {
            string tagName = name.Split(';')[0];
            ITagProperty oTag;
            if (!m_Tags.TryGetValue(tagName, out oTag))
            {
                oTag = new TagProperty();
                m_Tags[tagName] = oTag;
            }
            return oTag;
        }
    }

    // Starts no process: keeps the names of the service clients started, in order.
    public static class RunServiceClientHelper
    {
        public static readonly List<string> Started = new List<string>();

        public static void RunServiceClient(string name)
        {
            Started.Add(name);
        }
    }
}
