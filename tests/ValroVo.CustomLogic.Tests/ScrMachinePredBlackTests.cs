/*
 * Tests open the screen the way the host does, through a GDocument over a plain window and a
 * name-to-object dictionary. They check object binding, the five predictive values, the translated
 * caption, the startup service client and the screen-tag handlers. Non-public members are reached
 * through reflection by the Private and Raise helpers. The tag table, the translations and the
 * started-client list are static and persist between tests, so each test writes the values it
 * reads.
 */
using Graphics;
using Graphics.Objects.ScriptObjects;
using Kernel.AppClient;
using Kernel.Tag;
using LanguageEditor;
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
namespace ValroVo.CustomLogic.Tests
{
    public class ScrMachinePredBlackTests
    {
        /// <summary>
        /// A new dictionary on each call lets a test replace one entry without affecting the
        /// others.
        /// </summary>
        private static Dictionary<string, object> Objects()
        {
            return new Dictionary<string, object>
            {
                { "Trend1", new GTrend() }, { "Rectangle1", new GRectangle() }, { "Rectangle2", new GRectangle() },
                { "Label1", new GLabel() }, { "Label17", new GLabel() }, { "Label18", new GLabel() }, { "Label19", new GLabel() },
                { "Label20", new GLabel() }, { "Label21", new GLabel() }, { "Bitmap9", new GBitmap() }
            };
        }

        private static object Private(ScrMachinePredBlack script, string name)
        {
            // Static is included so that both static and instance properties are found; for a
            // static property the script argument is ignored.
            return typeof(ScrMachinePredBlack).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(script);
        }

        [Fact]
        public void OpeningTheScreenBindsTheWindowAndEachObjectByName()
        {
            ScrMachinePredBlack script = new ScrMachinePredBlack();
            GWindow window = new GWindow();
            Dictionary<string, object> objects = Objects();
            script.Document = new GDocument(window, objects);

            // Assert.Same checks reference identity, and each dictionary key doubles as the name
            // of the property it should fill.
            Assert.Same(window, Private(script, "Window"));
            foreach (KeyValuePair<string, object> pair in objects)
            {
                Assert.Same(pair.Value, Private(script, pair.Key));
            }
        }

        [Fact]
        public void OpeningTheScreenWithAnObjectOfAnotherKindFails()
        {
            Dictionary<string, object> objects = Objects();
            // The Label17 slot gets a rectangle, and the test expects the cast to fail as soon as
            // Document is assigned.
            objects["Label17"] = new GRectangle();
            Assert.Throws<InvalidCastException>(() => new ScrMachinePredBlack().Document = new GDocument(new GWindow(), objects));
        }

        [Fact]
        public void EachPredictiveValueReadsItsOwnTag()
        {
            for (int i = 1; i <= 5; i++)
            {
                // Distinct values per tag (Pred_Var3 gets 4.5) make a pair that reads the wrong
                // tag fail its assert.
                ViewerTagManager.GetTagProperty("VT_MACHINE[0].Pred_Var" + i, true).ValueScript = i * 1.5;
            }
            ScrMachinePredBlack script = new ScrMachinePredBlack();

            Assert.Equal(1.5, script.Func____b142c8bb_b76b_4e57_b58f_e47f0ad8ab40(script.GetTagsb142c8bb_b76b_4e57_b58f_e47f0ad8ab40()));
            Assert.Equal(3.0, script.Func____dfab325b_9517_4c32_a0fd_a8e1ea9feb56(script.GetTagsdfab325b_9517_4c32_a0fd_a8e1ea9feb56()));
            Assert.Equal(4.5, script.Func____7ccbb12e_2def_4fee_9b0a_17e3745ec5b0(script.GetTags7ccbb12e_2def_4fee_9b0a_17e3745ec5b0()));
            Assert.Equal(6.0, script.Func____2b2d2a5a_e6d1_432d_83a1_af5f093c43dc(script.GetTags2b2d2a5a_e6d1_432d_83a1_af5f093c43dc()));
            Assert.Equal(7.5, script.Func____aed8d798_9b44_4fa6_8be4_252eeb2f0697(script.GetTagsaed8d798_9b44_4fa6_8be4_252eeb2f0697()));
        }

        [Fact]
        public void TheCaptionIsInTheCurrentLanguage()
        {
            ScrMachinePredBlack script = new ScrMachinePredBlack();
            // The translation is added after construction, so the test expects the text to be
            // looked up when the property is evaluated.
            LanguageRuntime.Translations["Predictive Tags"] = "Variables prédictives";

            Assert.Equal("Variables prédictives", script.Func____3e927aed_7a28_401c_9cc9_98339c393e76(script.GetTags3e927aed_7a28_401c_9cc9_98339c393e76()));
            // This removes the entry so that other tests see the untranslated text.
            LanguageRuntime.Translations.Remove("Predictive Tags");
        }

        [Fact]
        public void StartupRunsTheStartupServiceClient()
        {
            new ScrMachinePredBlack().Startup(new GDocument(new GWindow(), Objects()));
            // Contains rather than Equal is used because the list is static and also fills from
            // other Startup calls.
            Assert.Contains("Startup", RunServiceClientHelper.Started);
        }

        [Fact]
        public void ScreenTagHandlersAreKeptOncePerHandlerAndRemovedOnUnregister()
        {
            ScrMachinePredBlack script = new ScrMachinePredBlack();
            int changing = 0;
            int changed = 0;
            ScreenTagChangingHandler onChanging = tag => changing++;
            ScreenTagChangedHandler onChanged = tag => changed++;
            script.RegisterOnScreenTagChanging(onChanging);
            // Registering the same handler twice is expected to leave exactly one call per raise.
            script.RegisterOnScreenTagChanging(onChanging);
            script.RegisterOnScreenTagChanged(onChanged);
            script.RegisterOnScreenTagChanged(onChanged);
            Raise(script);
            Assert.Equal(1, changing);
            Assert.Equal(1, changed);

            script.UnregisterOnScreenTagChanging(onChanging);
            script.UnregisterOnScreenTagChanged(onChanged);
            // After unregistering, a second raise must leave both counts at 1.
            Raise(script);
            Assert.Equal(1, changing);
            Assert.Equal(1, changed);
            // A screen tag that was never declared is expected to read as null.
            Assert.Null(script.getScreenTagValue("#Undeclared.Value"));
        }

        private static void Raise(ScrMachinePredBlack script)
        {
            foreach (string name in new[] { "OnScreenTagChanging", "OnScreenTagChanged" })
            {
                // Both event methods are non-public instance methods, and each is invoked with the
                // screen tag name "#Tag".
                typeof(ScrMachinePredBlack).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, new object[] { "#Tag" });
            }
        }
    }
}
