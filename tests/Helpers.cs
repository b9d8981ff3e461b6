using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using EltaVik.SigmaDrawerUtil;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EltaVik.SigmaDrawerStyle.Tests;

/// <summary>
/// What a PropertyGrid hands a row's converter and editor: the object and the row.
/// </summary>
public class RowContext(object instance, PropertyDescriptor row) : ITypeDescriptorContext
{
    public IContainer Container => null;
    public object Instance => instance;
    public PropertyDescriptor PropertyDescriptor => row;
    public object GetService(Type serviceType) => null;
    public bool OnComponentChanging() => true;
    public void OnComponentChanged() { }
}

/// <summary>
/// Reads and edits rows the way a PropertyGrid does: through the object's converter, the row's
/// descriptor, the row's converter and the row's editor.
/// </summary>
public static class Grid
{
    static readonly Attribute[] Browsable = [BrowsableAttribute.Yes];

    public static PropertyDescriptorCollection Rows(object target)
    {
        var converter = TypeDescriptor.GetConverter(target);
        return converter.GetPropertiesSupported(null) ? converter.GetProperties(null, target, Browsable) : TypeDescriptor.GetProperties(target, Browsable);
    }

    public static PropertyDescriptor Row(object target, string name) => Rows(target)[name] ?? throw new ArgumentException("no row " + name);

    /// <summary>The names of the rows of one category, in the order the rows come.</summary>
    public static string[] Category(object target, string category) =>
        Rows(target).Cast<PropertyDescriptor>().Where(row => row.Category.Trim('\u200B', '\t') == category).Select(row => row.Name).ToArray();

    public static string Text(object target, string name)
    {
        var row = Row(target, name);
        return row.Converter.ConvertToString(new RowContext(target, row), CultureInfo.CurrentCulture, row.GetValue(target));
    }

    /// <summary>Types text into a row, or picks a drop-down entry by its text.</summary>
    public static void Type(object target, string name, string text)
    {
        var row = Row(target, name);
        row.SetValue(target, row.Converter.ConvertFromString(new RowContext(target, row), CultureInfo.CurrentCulture, text));
    }

    /// <summary>Edits a member of an expanded row: a new value through CreateInstance where the row's converter makes one, else the member itself.</summary>
    public static void TypeChild(object target, string name, string child, string text)
    {
        var row = Row(target, name);
        var context = new RowContext(target, row);
        var value = row.GetValue(target);
        var members = row.Converter.GetProperties(context, value, Browsable);
        var member = members[child];
        var newValue = member.Converter.ConvertFromString(new RowContext(value, member), CultureInfo.CurrentCulture, text);
        if (row.Converter.GetCreateInstanceSupported(context))
        {
            var values = new Hashtable();
            foreach (PropertyDescriptor m in members)
                values[m.Name] = m == member ? newValue : m.GetValue(value);
            row.SetValue(target, row.Converter.CreateInstance(context, values));
        }
        else
        {
            member.SetValue(value, newValue);
        }
    }

    /// <summary>Opens the row's editor and keeps what it gives back.</summary>
    public static void Edit(object target, string name, IServiceProvider provider = null)
    {
        var row = Row(target, name);
        var editor = (UITypeEditor)row.GetEditor(typeof(UITypeEditor));
        row.SetValue(target, editor.EditValue(new RowContext(target, row), provider, row.GetValue(target)));
        Dialogs.Check();
    }
}

/// <summary>
/// The PropertyGrid's editor service: dialogs modal, a drop-down in a modal form of its own.
/// </summary>
public class EditorService : IServiceProvider, System.Windows.Forms.Design.IWindowsFormsEditorService
{
    Form dropDown;

    public object GetService(Type serviceType) => serviceType == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) ? this : null;

    public DialogResult ShowDialog(Form dialog) => dialog.ShowDialog();

    public void DropDownControl(Control control)
    {
        using (dropDown = new Form { Text = "DropDown" })
        {
            dropDown.Controls.Add(control);
            dropDown.ShowDialog();
            dropDown.Controls.Remove(control);
        }
        dropDown = null;
    }

    public void CloseDropDown()
    {
        if (dropDown != null)
            dropDown.DialogResult = DialogResult.OK;
    }
}

/// <summary>
/// Answers the modal dialogs that the code under test opens, from a timer on the test's thread.
/// </summary>
public static class Dialogs
{
    /// <summary>Runs answer on the next modal form that match accepts; an exception in it is thrown again by Check.</summary>
    public static void Answer(Func<Form, bool> match, Action<Form> answer)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        var started = DateTime.Now;
        timer.Tick += (sender, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && match(f));
            if (form == null && DateTime.Now - started < TimeSpan.FromSeconds(20))
                return;
            timer.Stop();
            timer.Dispose();
            if (form == null)
                return;
            try
            {
                answer(form);
            }
            catch (Exception ex)
            {
                failure = ex;
                form.Close();
            }
        };
        timer.Start();
    }

    static Exception failure;

    public static void Check()
    {
        var ex = failure;
        failure = null;
        if (ex != null)
            throw new Exception("dialog answer failed", ex);
    }

    public static void Answer<T>(Action<T> answer) where T : Form => Answer(f => f is T, f => answer((T)f));

    public static void Pick(Color color) => Answer<FrmSigmaColor>(f =>
    {
        f.SelectedColor = color;
        ((Button)f.AcceptButton).PerformClick();
    });

    /// <summary>Answers Mono's message box by its button; text receives what it said.</summary>
    public static void MessageBox(DialogResult button, List<string> text = null) => Answer(f => f.GetType().Name == "MessageBoxForm", f =>
    {
        text?.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
        f.DialogResult = button;
    });

    /// <summary>Types a path into Mono's file dialog, picks the filter, and presses Open or Save.</summary>
    public static void File(string path, int filterIndex = 1) => Answer(f => f.GetType().Name == "DialogForm", f =>
    {
        var combos = Controls(f).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToList();
        var filters = combos.Single(c => c.DropDownStyle == ComboBoxStyle.DropDownList);
        if (filters.Items.Count > 0)
            filters.SelectedIndex = filterIndex - 1;
        combos.Single(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
        Controls(f).OfType<Button>().Single(b => b.Text is "Open" or "Save").PerformClick();
    });

    public static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (var grandChild in Controls(child))
                yield return grandChild;
        }
    }

    public static void Pump()
    {
        for (int i = 0; i < 5; i++)
            Application.DoEvents();
    }
}

/// <summary>
/// Drives a shown FrmGradientColor through its own controls.
/// </summary>
public static class Editor
{
    public static FrmGradientColor Open(params GradientColorItem[] stops)
    {
        var form = new FrmGradientColor { EffectColors = stops.ToList(), ZMin = 0, ZMax = 100 };
        form.Show();
        Dialogs.Pump();
        return form;
    }

    public static T Part<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

    public static void Click(Form form, string name)
    {
        switch (Part<object>(form, name))
        {
            case ToolStripItem item:
                // A user's click reaches the button only where its strip is the topmost control.
                var strip = item.Owner;
                Assert.Same(strip, strip.Parent.GetChildAtPoint(new Point(strip.Left + item.Bounds.X + item.Width / 2, strip.Top + item.Bounds.Y + item.Height / 2)));
                item.PerformClick();
                break;
            case Button button: button.PerformClick(); break;
        }
        Dialogs.Pump();
        Dialogs.Check();
    }

    public static BindingList<GradientColorItem> Stops(FrmGradientColor form) => (BindingList<GradientColorItem>)Part<DataGridView>(form, "dgvColors").DataSource;
}
