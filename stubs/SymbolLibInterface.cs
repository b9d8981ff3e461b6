// Stand-in for SymbolLibInterface, the maker's symbol library, which can't be had here.
// The library location is a folder; each file in it is one symbol, named by its file name.
using EltaVikDrawLib;

namespace SymbolLibInterface
{
    public static class SymbolHelp
    {
        public static Form CreateSymbolSelectForm(EltaVikXY geo, string libraryPath, Func<string, string> accept)
        {
            var list = new ListBox { Dock = DockStyle.Fill };
            if (Directory.Exists(libraryPath))
            {
                list.Items.AddRange(Directory.GetFiles(libraryPath).Select(Path.GetFileNameWithoutExtension).OrderBy(name => name).ToArray());
            }
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom };
            var form = new Form { Text = "选择符号", AcceptButton = ok };
            ok.Click += (sender, e) =>
            {
                if (list.SelectedItem == null) return;
                accept((string)list.SelectedItem);
                form.DialogResult = DialogResult.OK;
            };
            form.Controls.Add(list);
            form.Controls.Add(ok);
            return form;
        }
    }
}
