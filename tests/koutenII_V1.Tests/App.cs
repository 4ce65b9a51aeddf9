/*
 * A test harness that creates and shows a real Form1 and reaches its private fields, properties
 * and handlers through reflection. Input is simulated by calling the event handlers directly, with
 * the form as sender. Real-number coordinates are turned into pixels by Form1's own conversion
 * before mouse events are raised. Figure lists are read back as "T X Y R A B" strings for
 * comparison. Answer closes Form2 dialogs on a timer. Test parallelization is switched off for the
 * whole assembly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using koutenII_V1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace koutenII_V1.Tests
{
    // Reaches Form1's private members and drives it the way a user does.
    public class App : IDisposable
    {
        /// <summary>
        /// Static and non-public are included so that private members are found too.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public Form1 F;

        public App()
        {
            F = new Form1();
            F.Show();
            // Pumps the queued window messages so the shown form is in place before a test drives
            // it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            Set("DataSaveOK", true);
            F.Dispose();
        }

        /// <summary>
        /// For example, name "a.txt" gives the Personal folder followed by \kouten\a.txt.
        /// </summary>
        public static string Home(string name)
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return home + "\\kouten\\" + name;
        }

        /// <summary>
        /// Fields are tried before properties; if the name matches neither, GetProperty returns
        /// null and the call throws NullReferenceException.
        /// </summary>
        public static object Get(object o, string name)
        {
            FieldInfo fi = o.GetType().GetField(name, All);
            if (fi != null) return fi.GetValue(o);
            return o.GetType().GetProperty(name, All).GetValue(o);
        }

        public static void SetOn(object o, string name, object value)
        {
            FieldInfo fi = o.GetType().GetField(name, All);
            if (fi != null) fi.SetValue(o, value);
            else o.GetType().GetProperty(name, All).SetValue(o, value);
        }

        /// <summary>
        /// Only the name and the argument count are matched, so the first overload with that count
        /// wins. The inner exception is rethrown so tests see the handler's own exception type.
        /// </summary>
        public static object CallOn(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(All))
            {
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    try { return m.Invoke(o, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(name);
        }

        public object Get(string name) { return Get(F, name); }
        public void Set(string name, object value) { SetOn(F, name, value); }
        public object Call(string name, params object[] args) { return CallOn(F, name, args); }
        /// <summary>
        /// A control of another type throws InvalidCastException.
        /// </summary>
        public T Ctl<T>(string name) where T : Control { return (T)Get(name); }

        // A mode chosen as the user does: the mouse enters its panel, then clicks.
        public void Mode(string panel)
        {
            Call(panel + "_MouseEnter", F, EventArgs.Empty);
            Call("panelSelect_MouseClick", F, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// A temporary figure with T=1 carries the point into ConvRealToFormf. Math.Round rounds
        /// halves to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public Point Pixel(double x, double y)
        {
            PointF p = (PointF)Call("ConvRealToFormf", NewFig(1, x, y));
            return new Point((int)Math.Round(p.X), (int)Math.Round(p.Y));
        }

        public void MoveTo(double x, double y)
        {
            Point p = Pixel(x, y);
            Call("Form1_MouseMove", F, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
        }

        /// <summary>
        /// The move comes first, so the click handler runs after the pointer has already been
        /// reported at the same pixel.
        /// </summary>
        public void ClickAt(double x, double y, MouseButtons button = MouseButtons.Left)
        {
            MoveTo(x, y);
            Point p = Pixel(x, y);
            Call("Form1_MouseClick", F, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        // Types into an input box and presses Enter.
        public void Type(string box, string text)
        {
            Ctl<TextBox>(box).Text = text;
            Call(box + "_KeyPress", F, new KeyPressEventArgs('\r'));
        }

        public IList Figs(string list = "FigureList")
        {
            return (IList)Get(list);
        }

        // "T X Y R A B" of a figure, rounded to 4 decimals.
        public static string Desc(object f)
        {
            // Invariant culture keeps '.' as the decimal separator, so X=1.23456 prints as 1.2346.
            return string.Join(" ", new[] { "T", "X", "Y", "R", "A", "B" }.Select(n =>
                Math.Round(Convert.ToDouble(Get(f, n)), 4).ToString(CultureInfo.InvariantCulture)));
        }

        public string[] Descs(string list = "FigureList")
        {
            return Figs(list).Cast<object>().Select(Desc).ToArray();
        }

        // Answers the next Form2 confirmation dialog as soon as it is shown.
        public static void Answer(DialogResult result)
        {
            // Call this before the action that opens the dialog, because ShowDialog blocks. The
            // Windows Forms timer ticks on the UI thread inside the dialog's modal loop. Setting
            // DialogResult closes the dialog. If no Form2 ever appears, polling goes on every 50
            // ms.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is Form2)
                    {
                        t.Stop();
                        f.DialogResult = result;
                        return;
                    }
                }
            };
            t.Start();
        }

        public static object NewFig(int t, double x, double y, double r = 0, double a = 0, double b = 0)
        {
            // Figure needs a parameterless constructor. Its members must accept the boxed int and
            // double values, or SetValue throws.
            Type ft = typeof(Form1).GetNestedType("Figure", All);
            object f = Activator.CreateInstance(ft);
            SetOn(f, "T", t); SetOn(f, "X", x); SetOn(f, "Y", y);
            SetOn(f, "R", r); SetOn(f, "A", a); SetOn(f, "B", b);
            return f;
        }
    }
}
