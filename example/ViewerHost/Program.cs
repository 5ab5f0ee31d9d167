/*
 * Reads TAG=NUMBER arguments into the shared in-memory tag table before any script call, then
 * opens the screen with a plain window and ten named graphic objects and starts it. It prints the
 * names of the service clients recorded during Startup. Finally it pairs each public GetTags
 * method with the Func____ method of the same suffix through reflection, passes the tags from one
 * to the other, and prints each result.
 */
using Graphics;
using Graphics.Objects.ScriptObjects;
using Kernel.AppClient;
using Kernel.Tag;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using ValroVo.CustomLogic;
namespace ViewerHost
{
    // Plays the viewer's part: fills the tag table, opens the screen, starts it and evaluates its dynamic properties.
    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                double value;
                // An index of -1 (no '=') or 0 (empty name) is rejected; NumberStyles.Float with
                // the invariant culture accepts "Speed=2.5" (index 5, value 2.5) but not
                // "Speed=2,5".
                if (equals <= 0 || !double.TryParse(arg.Substring(equals + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    Console.Error.WriteLine("Skipped, not TAG=NUMBER: " + arg);
                    continue;
                }
                // The tag property is created on first use, and only the text before any ';' is
                // the key, so "A;x=1" stores 1 under "A".
                ViewerTagManager.GetTagProperty(arg.Substring(0, equals), true).ValueScript = value;
            }

            GWindow window = new GWindow();
            window.Title = "ScrMachinePredBlack";
            // Each key is the name the script looks up, and each object's type is the kind the
            // script casts it to.
            GDocument document = new GDocument(window, new Dictionary<string, object>
            {
                { "Trend1", new GTrend() }, { "Rectangle1", new GRectangle() }, { "Rectangle2", new GRectangle() },
                { "Label1", new GLabel() }, { "Label17", new GLabel() }, { "Label18", new GLabel() }, { "Label19", new GLabel() },
                { "Label20", new GLabel() }, { "Label21", new GLabel() }, { "Bitmap9", new GBitmap() }
            });
            ScrMachinePredBlack script = new ScrMachinePredBlack();
            // Binding happens when Document is assigned, as the tests check, and Startup then gets
            // the same document.
            script.Document = document;

            script.Startup(document);
            Console.WriteLine("Service clients started: " + string.Join(", ", RunServiceClientHelper.Started));

            // GetMethods lists only public methods, and the prefix filter keeps just the tag
            // getters, so "GetTagsX" yields the suffix "X" and pairs with "Func____X".
            foreach (MethodInfo getTags in typeof(ScrMachinePredBlack).GetMethods())
            {
                if (!getTags.Name.StartsWith("GetTags"))
                {
                    continue;
                }
                string id = getTags.Name.Substring("GetTags".Length);
                ITagProperty[] tags = (ITagProperty[])getTags.Invoke(script, null);
                object result = typeof(ScrMachinePredBlack).GetMethod("Func____" + id).Invoke(script, new object[] { tags });
                // A null result prints "(no value)", and other results are formatted with the
                // invariant culture, so 1.5 prints as "1.5".
                Console.WriteLine(id + " = " + (result == null ? "(no value)" : Convert.ToString(result, CultureInfo.InvariantCulture)));
            }
        }
    }
}
