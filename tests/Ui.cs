using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace NorroDor.Tests
{
    // Reaching the program's controls as a person would: its fields, every control inside a form, a click on a bar item,
    // an event the system raises on a control (its protected On… method); and a run under another culture.
    internal static class Ui
    {
        /// <summary>
        /// Only fields visible on the runtime type are searched; private fields declared in a base
        /// class are not found.
        /// </summary>
        public static T Field<T>(object aOwner, string aName) =>
            (T)aOwner.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aOwner);

        /// <summary>
        /// Throws if no control of that name exists under aRoot.
        /// </summary>
        public static T Find<T>(Control aRoot, string aName) where T : Control => (T)aRoot.Controls.Find(aName, true)[0];

        /// <summary>
        /// Depth-first, each control before its children.
        /// </summary>
        public static IEnumerable<Control> AllControls(Control aParent) =>
            aParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        /// <summary>
        /// The method is looked up on Control, so only On… methods declared there are reached;
        /// Invoke still runs a subclass's override.
        /// </summary>
        public static void Raise(Control aControl, string aOnEvent, EventArgs aArgs) =>
            typeof(Control).GetMethod(aOnEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aControl, new object[] { aArgs });

        public static void Click(BarItem aItem) =>
            typeof(BarItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aItem, null);

        // Runs aAction with the thread's culture set to aCulture (de-DE: a decimal comma), then gives the caller's back.
        public static void InCulture(string aCulture, Action aAction)
        {
            // Restored in finally, so a failing action does not leave the thread under another
            // culture.
            CultureInfo caller = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(aCulture);
            try
            {
                aAction();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = caller;
            }
        }
    }
}
