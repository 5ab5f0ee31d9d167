// Stand-in for the SCADA viewer's script API: the window and document the viewer hands to a screen script.
using Kernel.Logic;
using System.Collections.Generic;
namespace Graphics
{
    public interface IGWindow
    {
        double Width { get; set; }
        double Height { get; set; }
        double Left { get; set; }
        double Top { get; set; }
        string Title { get; set; }
        void Maximize();
        void Minimize();
        void Restore();
        void Close();
        void Print(string title);
    }

    public interface IGDocumentWrapper
    {
        IGWindow getWindow();
        object getScriptGraphicObjectByName(string name);
    }

    // A plain window: no screen, no printer; its commands only change its State.
    public class GWindow : IGWindow
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
        public string Title { get; set; }
        public string State { get; private set; } = "Normal";
        public void Maximize() { State = "Maximized"; }
        public void Minimize() { State = "Minimized"; }
        public void Restore() { State = "Normal"; }
        public void Close() { State = "Closed"; }
        public void Print(string title) { }
    }

    // A screen as the viewer opens it: its window and its graphic objects by name; also the logical unit that starts it.
    public class GDocument : IGDocumentWrapper, ILogicalUnit
    {
        private IGWindow m_oWindow;
        private Dictionary<string, object> m_Objects;

        public GDocument(IGWindow window, Dictionary<string, object> objects)
        {
            m_oWindow = window;
            m_Objects = objects;
        }

        public IGWindow getWindow()
        {
            return m_oWindow;
        }

        public object getScriptGraphicObjectByName(string name)
        {
            object oObject;
            m_Objects.TryGetValue(name, out oObject);
            return oObject;
        }
    }
}
