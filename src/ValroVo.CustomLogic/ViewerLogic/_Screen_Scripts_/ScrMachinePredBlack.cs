/*
 * Binds one viewer screen to its graphic objects and supplies the value functions that its dynamic
 * bindings evaluate. Setting Document caches the window and the named trend, rectangles, labels
 * and bitmap in fields, which the private properties then expose. Each GUID-suffixed group pairs a
 * GetTags method, which builds the tag array a binding needs, with a Func method that computes the
 * bound value, and with a GetScreenTags method that here always returns an empty array. Screen-tag
 * lookup is a stub, so getScreenTagValue returns null. Startup passes its own name to the
 * run-service client helper.
 */
using Graphics;
using Graphics.Objects.ScriptObjects;
using Kernel.AppClient;
using Kernel.Logic;
using Kernel.Tag;
using System;
using System.Linq;
namespace ValroVo.CustomLogic
{
    public class ScrMachinePredBlack : IDocumentLogic
    {
        /// <summary>
        /// Static, so every instance shares one window reference and the last Document set wins.
        /// Until a Document is set it is null, and the static Window members below would then throw
        /// NullReferenceException.
        /// </summary>
        private static IGWindow m_oWindow = null;
        private IGTrend m_Trend1 = null;
        private IRectangle m_Rectangle2 = null;
        private ILabel m_Label17 = null;
        private ILabel m_Label18 = null;
        private ILabel m_Label19 = null;
        private ILabel m_Label20 = null;
        private ILabel m_Label21 = null;
        private IBitmap m_Bitmap9 = null;
        private IRectangle m_Rectangle1 = null;
        private ILabel m_Label1 = null;

        #region IDocumentLogic Members
        public IGDocumentWrapper Document
        {
            set
            {
                // Each object is fetched by its designer name and cast directly. An object of
                // another type throws InvalidCastException, while a null lookup result just leaves
                // the field null.
                m_oWindow = value.getWindow();
                m_Trend1 = (IGTrend)value.getScriptGraphicObjectByName("Trend1");
                m_Rectangle2 = (IRectangle)value.getScriptGraphicObjectByName("Rectangle2");
                m_Label17 = (ILabel)value.getScriptGraphicObjectByName("Label17");
                m_Label18 = (ILabel)value.getScriptGraphicObjectByName("Label18");
                m_Label19 = (ILabel)value.getScriptGraphicObjectByName("Label19");
                m_Label20 = (ILabel)value.getScriptGraphicObjectByName("Label20");
                m_Label21 = (ILabel)value.getScriptGraphicObjectByName("Label21");
                m_Bitmap9 = (IBitmap)value.getScriptGraphicObjectByName("Bitmap9");
                m_Rectangle1 = (IRectangle)value.getScriptGraphicObjectByName("Rectangle1");
                m_Label1 = (ILabel)value.getScriptGraphicObjectByName("Label1");
            }
        }
        #endregion
        #region Window property
        private static IGWindow Window { get { return m_oWindow; } }
        /// <summary>
        /// These members forward to the cached window on each access with no copy kept, so reads
        /// always reflect the window's current geometry and title.
        /// </summary>
        private static double Width { get { return m_oWindow.Width; } set { m_oWindow.Width = value; } }
        private static double Height { get { return m_oWindow.Height; } set { m_oWindow.Height = value; } }
        private static double Left { get { return m_oWindow.Left; } set { m_oWindow.Left = value; } }
        private static double Top { get { return m_oWindow.Top; } set { m_oWindow.Top = value; } }
        private static string Title { get { return m_oWindow.Title; } set { m_oWindow.Title = value; } }
        private static void Maximize() { m_oWindow.Maximize(); }
        private static void Minimize() { m_oWindow.Minimize(); }
        private static void Restore() { m_oWindow.Restore(); }
        private static void Close() { m_oWindow.Close(); }
        private static void Print(string title) { m_oWindow.Print(title); }
        #endregion
        #region Graphic Documents Declarations
        private IGTrend Trend1 { get { return m_Trend1; } }
        private IRectangle Rectangle2 { get { return m_Rectangle2; } }
        private ILabel Label17 { get { return m_Label17; } }
        private ILabel Label18 { get { return m_Label18; } }
        private ILabel Label19 { get { return m_Label19; } }
        private ILabel Label20 { get { return m_Label20; } }
        private ILabel Label21 { get { return m_Label21; } }
        private IBitmap Bitmap9 { get { return m_Bitmap9; } }
        private IRectangle Rectangle1 { get { return m_Rectangle1; } }
        private ILabel Label1 { get { return m_Label1; } }
        #endregion
        #region Screen Tag Variables
        /// <summary>
        /// Ignores its arguments and stores nothing, which matches getScreenTag always returning
        /// null.
        /// </summary>
        public void setScreenTag(string varName, ScriptTagWrapper tag)
        {
        }
        public ScriptTagWrapper getScreenTag(string varName)
        {
            return null;
        }

        /// <summary>
        /// Turns an expression such as "#Motor.Speed" into a runtime call. The split gives
        /// ["#Motor","Speed"] and the lookup uses "Motor". If that tag's _Name were "Area/Motor",
        /// the result would be "Motor.Speed" before normalization. With getScreenTag returning
        /// null, reading _Name throws, and the catch makes the method return null.
        /// </summary>
        public object getScreenTagValue(String screenTagExpr)
        {
            try
            {
                // Starts with the whole expression as the only element, so a name without a dot
                // still has a usable tagInfo[0].
                string[] tagInfo = new[] { screenTagExpr };
                if (screenTagExpr.Contains('.'))
                {
                    tagInfo = screenTagExpr.Split('.');
                }
                string fullName = getScreenTag(tagInfo[0].Replace("#", ""))._Name;
                String returnVal = fullName.Split('/').Last();
                if (tagInfo.Length > 1)
                {
                    for (int i = 1; i < tagInfo.Length; i++)
                    {
                        returnVal += "." + tagInfo[i];
                    }
                }
                return ScreenTagItem.NormalizeRuntimeCall(returnVal);
            }
            catch { }
            return null;
        }

        public event ScreenTagChangingHandler ScreenTagChanging;
        /// <summary>
        /// Removes any existing subscription with the same method and target before adding, so
        /// registering a handler twice leaves it subscribed once.
        /// </summary>
        public void RegisterOnScreenTagChanging(ScreenTagChangingHandler handler)
        {
            if (ScreenTagChanging == null)
                ScreenTagChanging += handler;
            else
            {
                UnregisterOnScreenTagChanging(handler);
                ScreenTagChanging += handler;
            }
        }
        public void UnregisterOnScreenTagChanging(ScreenTagChangingHandler handler)
        {
            if (ScreenTagChanging != null)
            {
                // GetInvocationList returns a snapshot array, so removing delegates from the event
                // inside this loop does not disturb the iteration. Matching on Method and Target
                // removes every copy of the handler, not just one.
                foreach (var d in ScreenTagChanging.GetInvocationList())
                {
                    if (d.Method == handler.Method && d.Target == handler.Target)
                        ScreenTagChanging -= (ScreenTagChangingHandler)d;
                }
            }
        }
        /// <summary>
        /// Invokes the subscribed handlers in subscription order. The null check keeps an event
        /// with no handlers from throwing.
        /// </summary>
        private void OnScreenTagChanging(string screenTag)
        {
            if (ScreenTagChanging != null)
            {
                ScreenTagChanging(screenTag);
            }
        }
        public event ScreenTagChangedHandler ScreenTagChanged;
        public void RegisterOnScreenTagChanged(ScreenTagChangedHandler handler)
        {
            if (ScreenTagChanged == null)
                ScreenTagChanged += handler;
            else
            {
                UnregisterOnScreenTagChanged(handler);
                ScreenTagChanged += handler;
            }
        }
        public void UnregisterOnScreenTagChanged(ScreenTagChangedHandler handler)
        {
            if (ScreenTagChanged != null)
            {
                foreach (var d in ScreenTagChanged.GetInvocationList())
                {
                    if (d.Method == handler.Method && d.Target == handler.Target)
                        ScreenTagChanged -= (ScreenTagChangedHandler)d;
                }
            }
        }
        private void OnScreenTagChanged(string screenTag)
        {
            if (ScreenTagChanged != null)
            {
                ScreenTagChanged(screenTag);
            }
        }
        #endregion
        /// <summary>
        ///  Returns     : System.Object
        ///  Parameters  : Dynamic_Tag_Var_For_Script , type : Kernel.Tag.ITagProperty[]
        /// </summary>		
        public object Func____b142c8bb_b76b_4e57_b58f_e47f0ad8ab40(ITagProperty[] Dynamic_Tag_Var_For_Script)
        {
            return Dynamic_Tag_Var_For_Script[0].ValueScript;
        }

        public ITagProperty[] GetTagsb142c8bb_b76b_4e57_b58f_e47f0ad8ab40()
        {
            // Builds a one-element array for Pred_Var1 of VT_MACHINE[0]. The Func method with the
            // same suffix reads index 0 of this array, so the order and length must stay in step
            // with it.
            ITagProperty[] _params = new ITagProperty[1];
            _params[0] = ViewerTagManager.GetTagProperty("VT_MACHINE[0].Pred_Var1;0", true);
            return _params;
        }
        public ITagProperty[] GetScreenTagsb142c8bb_b76b_4e57_b58f_e47f0ad8ab40()
        {
            return new ITagProperty[0];
        }
        /// <summary>
        ///  Returns     : System.Object
        ///  Parameters  : Dynamic_Tag_Var_For_Script , type : Kernel.Tag.ITagProperty[]
        /// </summary>		
        public object Func____dfab325b_9517_4c32_a0fd_a8e1ea9feb56(ITagProperty[] Dynamic_Tag_Var_For_Script)
        {
            // Same pattern as the first binding, reading the single tag from its matching GetTags
            // array.
            return Dynamic_Tag_Var_For_Script[0].ValueScript;
        }

        public ITagProperty[] GetTagsdfab325b_9517_4c32_a0fd_a8e1ea9feb56()
        {
            ITagProperty[] _params = new ITagProperty[1];
            // Requests Pred_Var2 of the same machine element, using the same arguments as the
            // other bindings.
            _params[0] = ViewerTagManager.GetTagProperty("VT_MACHINE[0].Pred_Var2;0", true);
            return _params;
        }
        public ITagProperty[] GetScreenTagsdfab325b_9517_4c32_a0fd_a8e1ea9feb56()
        {
            return new ITagProperty[0];
        }
        /// <summary>
        ///  Returns     : System.Object
        ///  Parameters  : Dynamic_Tag_Var_For_Script , type : Kernel.Tag.ITagProperty[]
        /// </summary>		
        public object Func____7ccbb12e_2def_4fee_9b0a_17e3745ec5b0(ITagProperty[] Dynamic_Tag_Var_For_Script)
        {
            return Dynamic_Tag_Var_For_Script[0].ValueScript;
        }

        public ITagProperty[] GetTags7ccbb12e_2def_4fee_9b0a_17e3745ec5b0()
        {
            ITagProperty[] _params = new ITagProperty[1];
            // Requests Pred_Var3. This array must keep its one element, because the matching Func
            // reads index 0.
            _params[0] = ViewerTagManager.GetTagProperty("VT_MACHINE[0].Pred_Var3;0", true);
            return _params;
        }
        public ITagProperty[] GetScreenTags7ccbb12e_2def_4fee_9b0a_17e3745ec5b0()
        {
            return new ITagProperty[0];
        }
        /// <summary>
        ///  Returns     : System.Object
        ///  Parameters  : Dynamic_Tag_Var_For_Script , type : Kernel.Tag.ITagProperty[]
        /// </summary>		
        public object Func____2b2d2a5a_e6d1_432d_83a1_af5f093c43dc(ITagProperty[] Dynamic_Tag_Var_For_Script)
        {
            return Dynamic_Tag_Var_For_Script[0].ValueScript;
        }

        public ITagProperty[] GetTags2b2d2a5a_e6d1_432d_83a1_af5f093c43dc()
        {
            ITagProperty[] _params = new ITagProperty[1];
            // Requests Pred_Var4 for the binding with the same suffix.
            _params[0] = ViewerTagManager.GetTagProperty("VT_MACHINE[0].Pred_Var4;0", true);
            return _params;
        }
        public ITagProperty[] GetScreenTags2b2d2a5a_e6d1_432d_83a1_af5f093c43dc()
        {
            return new ITagProperty[0];
        }
        /// <summary>
        ///  Returns     : System.Object
        ///  Parameters  : Dynamic_Tag_Var_For_Script , type : Kernel.Tag.ITagProperty[]
        /// </summary>		
        public object Func____aed8d798_9b44_4fa6_8be4_252eeb2f0697(ITagProperty[] Dynamic_Tag_Var_For_Script)
        {
            return Dynamic_Tag_Var_For_Script[0].ValueScript;
        }

        public ITagProperty[] GetTagsaed8d798_9b44_4fa6_8be4_252eeb2f0697()
        {
            ITagProperty[] _params = new ITagProperty[1];
            // Requests Pred_Var5, the last of the tag-backed bindings in this screen.
            _params[0] = ViewerTagManager.GetTagProperty("VT_MACHINE[0].Pred_Var5;0", true);
            return _params;
        }
        public ITagProperty[] GetScreenTagsaed8d798_9b44_4fa6_8be4_252eeb2f0697()
        {
            return new ITagProperty[0];
        }
        /// <summary>
        ///  Returns     : System.Object
        ///  Parameters  : Dynamic_Tag_Var_For_Script , type : Kernel.Tag.ITagProperty[]
        /// </summary>		
        public object Func____3e927aed_7a28_401c_9cc9_98339c393e76(ITagProperty[] Dynamic_Tag_Var_For_Script)
        {
            // Unlike the other Func methods, this one ignores its argument and returns the
            // language runtime's value for the key "Predictive Tags". That is why its GetTags
            // method supplies no tags.
            return LanguageEditor.LanguageRuntime.GetValue("Predictive Tags");
        }

        public ITagProperty[] GetTags3e927aed_7a28_401c_9cc9_98339c393e76()
        {
            // Empty because the value above comes from the language runtime, not from any tag.
            return new ITagProperty[0];
        }
        public ITagProperty[] GetScreenTags3e927aed_7a28_401c_9cc9_98339c393e76()
        {
            return new ITagProperty[0];
        }
        public void Startup(ILogicalUnit sender)
        {
            // Forwards the literal "Startup" to RunServiceClientHelper and does not use sender.
            RunServiceClientHelper.RunServiceClient("Startup");

        }

        private static bool IsRunningWeb = false;
     }
}
