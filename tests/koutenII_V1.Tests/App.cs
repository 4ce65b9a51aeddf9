using System;
using System.IO;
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
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public Form1 F;

        public App()
        {
            F = new Form1();
            F.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Set("DataSaveOK", true);
            F.Dispose();
        }

        public static string Home(string name)
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return home + "\\kouten\\" + name;
        }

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
        public T Ctl<T>(string name) where T : Control { return (T)Get(name); }

        public static object NewFig(int t, double x, double y, double r = 0, double a = 0, double b = 0)
        {
            Type ft = typeof(Form1).GetNestedType("Figure", All);
            object f = Activator.CreateInstance(ft);
            SetOn(f, "T", t); SetOn(f, "X", x); SetOn(f, "Y", y);
            SetOn(f, "R", r); SetOn(f, "A", a); SetOn(f, "B", b);
            return f;
        }
    }
}
