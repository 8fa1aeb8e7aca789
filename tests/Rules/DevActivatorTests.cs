/*
 * Checks the tap gesture that opens the development panel. The test builds a context whose
 * bindings map DevPanelActivator to its mediator and bind a counting IDevButtons fake. It then
 * taps the "dev-tap" object by script, with timed gaps between taps, and counts Show calls.
 */
using System;
using System.IO;
using CalsaLio.Development.API;
using CalsaLio.Development.Implementation.Activator;
using CalsaLio.Strange;
using UnityEngine;
using Xunit;

namespace Tests.Rules
{
    public class DevActivatorTests : IDisposable
    {
        /// <summary>
        /// Static so that TapContext.mapBindings, run from a component rather than built by the
        /// test, can bind the instance the constructor just made.
        /// </summary>
        private static Panel panel;
        private readonly Stage stage = new Stage();

        private class Panel : IDevButtons
        {
            public int shown;
            public bool IsActive => shown > 0;
            public void Show() => shown++;
        }

        // The development context's part for the activator.
        private class TapContext : HContext
        {
            public TapContext(MonoBehaviour view) : base(view) { }

            protected override void mapBindings()
            {
                injectionBinder.Bind<IDevButtons>().ToValue(panel);
                mediationBinder.BindView<DevPanelActivator>().ToMediator<DevPanelActivatorMediator>();
            }
        }

        private class TapContextView : HContextView<TapContext> { }

        public DevActivatorTests()
        {
            // Set before the context view is added, since binding reads this field.
            panel = new Panel();
            var root = new GameObject("dev-context");
            root.AddComponent<TapContextView>();
            var activator = new GameObject("dev-tap");
            activator.transform.SetParent(root.transform);
            activator.AddComponent<DevPanelActivator>();
            // One frame runs so the components just added start up before the first tap.
            Engine.Frame();
        }

        public void Dispose() => stage.Dispose();

        /// <summary>
        /// Five gaps of 0.6 make five taps over 2.4 s, and three gaps make only four taps; neither
        /// opens the panel. A 3 s pause followed by five taps in 1.6 s opens it. A scene load
        /// inside a quick run stops it from counting. Ten taps in 0.9 s still give one Show.
        /// </summary>
        [Theory]
        [InlineData("0.6 0.6 0.6 0.6", 0)]
        [InlineData("0.1 0.1 0.1", 0)]
        [InlineData("3 0.4 0.4 0.4 0.4", 1)]
        [InlineData("0.1 0.1 0.1 load 0.1", 0)]
        [InlineData("0.1 0.1 0.1 0.1 0.1 0.1 0.1 0.1 0.1", 1)]
        public void FiveTapsWithinTwoSecondsOpenThePanelOnce(string gaps, int shown)
        {
            PlayScript.Run(new StringReader("tap dev-tap"));
            foreach (var gap in gaps.Split(' '))
            {
                if (gap == "load")
                {
                    // Loading and unloading an extra scene stands in for a scene change between
                    // taps.
                    new Stage("rules-load").Dispose();
                    continue;
                }
                // The invariant culture reads "0.4" the same way under any locale.
                Engine.Run(float.Parse(gap, System.Globalization.CultureInfo.InvariantCulture));
                PlayScript.Run(new StringReader("tap dev-tap"));
            }
            Assert.Equal(shown, panel.shown);
        }
    }
}
