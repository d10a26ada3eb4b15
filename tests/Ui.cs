using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TSP_Testing;
using Xunit;

// The forms share one X display and Application.OpenForms, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the forms as a user would: the handlers are private, so they are reached by reflection,
/// and modal dialogs are answered from a Forms timer that runs inside their message loop.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static T Get<T>(object o, string field)
    {
        return (T)o.GetType().GetField(field, All).GetValue(o);
    }

    public static void Click(object o, string handler, EventArgs e = null)
    {
        o.GetType().GetMethod(handler, All).Invoke(o, new object[] { null, e ?? EventArgs.Empty });
    }

    /// <summary>Hands the next modal dialog (the newest open form) to answer.</summary>
    public static void Answer(Action<Form> answer)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            timer.Dispose();
            answer(Application.OpenForms.Cast<Form>().Last());
        };
        timer.Start();
    }

    /// <summary>
    /// Closes, and names in shown, every message box that another thread (the algorithm's) opens
    /// while the watch runs; such a box would hold that thread, and a Join on it, until answered.
    /// </summary>
    public static IDisposable WatchMessageBoxes(List<string> shown)
    {
        return new System.Threading.Timer(_ =>
        {
            foreach (var d in Application.OpenForms.Cast<Form>().Where(d => d.GetType().Name.Contains("MessageBox")).ToList())
            {
                lock (shown) shown.Add(d.GetType().Name);
                d.BeginInvoke((Action)d.Close);
            }
        }, null, 100, 100);
    }

    /// <summary>Types path into the file dialog's name box and accepts it.</summary>
    public static void AnswerFile(string path)
    {
        Answer(d =>
        {
            d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)d.AcceptButton).PerformClick();
        });
    }

    /// <summary>Pumps this thread's messages until done() holds or ms pass.</summary>
    public static bool PumpUntil(Func<bool> done, int ms)
    {
        var sw = Stopwatch.StartNew();
        while (!done())
        {
            if (sw.ElapsedMilliseconds > ms)
                return false;
            Application.DoEvents();
            Thread.Sleep(5);
        }
        return true;
    }

    public static ITspForm Shown()
    {
        var f = new ITspForm();
        f.Show();
        Application.DoEvents();
        return f;
    }

    /// <summary>"Generiraj gradove", n, "Generiraj".</summary>
    public static ITspForm WithCities(int n)
    {
        var f = Shown();
        Get<CheckBox>(f, "cbGenerirajGradove").Checked = true;
        Get<NumericUpDown>(f, "nudBrojGradova").Value = n;
        Click(f, "bGeneriraj_Click");
        return f;
    }

    /// <summary>"Unesi parametre", the choices made by choose, then OK.</summary>
    public static Parametri ChooseParams(ITspForm f, Action<parametriForm> choose)
    {
        Answer(d =>
        {
            choose((parametriForm)d);
            Get<Button>(d, "bOK").PerformClick();
        });
        Click(f, "bParametri_Click");
        return Get<Parametri>(f, "parametri");
    }
}
