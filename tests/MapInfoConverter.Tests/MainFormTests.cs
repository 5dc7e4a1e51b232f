/*
 * Checks the main window's state at start, the error shown when the about window's link cannot be
 * opened, and the warning for an export with nothing loaded. It also checks that the window's
 * place, the dialog folder and an option carry over into a new session. Each test runs its Session
 * inside Ui.Run and finds menu items by their Russian text through Session.Item. Ui.WithDialogs is
 * given a handler for the windows an action opens.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MapInfoConverter.Tests
{
    /// <summary>Start, the about window, the empty export warning and the kept settings.</summary>
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTabsMenuAndStatusBar()
        {
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    TabControl tabs = Ui.All(session.Form).OfType<TabControl>().Single();
                    // Polygons, Lines and Points, in that order.
                    Assert.Equal(new[] { "Полигоны", "Линии", "Точки" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                    MenuStrip menu = Ui.All(session.Form).OfType<MenuStrip>().Single();
                    // Load, Export, Abort, Options and About, in that order.
                    Assert.Equal(new[] { "Загрузить", "Выгрузить", "Прервать", "Опции", "О программе..." }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                    // Abort stays off while no export runs, and both options start on.
                    Assert.False(session.Item("Прервать").Enabled);
                    Assert.True(session.Item("Включить текст в файл").Checked);
                    Assert.True(session.Item("Сохранить дополнительные параметры").Checked);
                    StatusStrip status = Ui.All(session.Form).OfType<StatusStrip>().Single();
                    Assert.Single(status.Items.OfType<ToolStripProgressBar>());
                }
            });
        }

        [Fact]
        public void AboutLinkWithoutBrowserShowsTheError()
        {
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    string path = Environment.GetEnvironmentVariable("PATH");
                    bool shown = false;
                    // Only the about window is acted on here.
                    Ui.WithDialogs(window =>
                    {
                        if (window is InfoProg)
                        {
                            shown = true;
                            // PATH points to a new empty folder, so following the link cannot
                            // start a browser and is expected to report an error.
                            Environment.SetEnvironmentVariable("PATH", Tables.NewFolder());
                            LinkLabel link = Ui.All(window).OfType<LinkLabel>().Single(l => l.Text.StartsWith("https://"));
                            try
                            {
                                Session errors = session;
                                // The inner handler records each message box's title and closes
                                // it, while the link handler is called by reflection.
                                Ui.WithDialogs(box =>
                                {
                                    errors.Messages.Add(box.Text);
                                    box.Close();
                                }, () => window.GetType().GetMethod("linkLabel1_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                    .Invoke(window, new object[] { link, new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                            }
                            finally
                            {
                                // PATH is restored in finally, so later code in the process sees
                                // the old value even if the call throws.
                                Environment.SetEnvironmentVariable("PATH", path);
                            }
                            window.Close();
                        }
                    }, () => session.Item("О программе...").PerformClick());
                    Assert.True(shown);
                    // Only the error box was recorded.
                    Assert.Equal(new[] { "Ошибка" }, session.Messages);
                }
            });
        }

        [Fact]
        public void ExportWithNothingLoadedWarns()
        {
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    // With nothing loaded, Выгрузить (export) shows the Экспорт warning and starts
                    // no export thread.
                    session.Click("Выгрузить");
                    Assert.Equal(new[] { "Экспорт" }, session.Messages);
                    Assert.Null(session.ExportThread);
                }
            });
        }

        [Fact]
        public void WindowBoundsFoldersAndOptionsAreKept()
        {
            string folder = Tables.NewFolder();
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    // Three settings are changed: the window's place, the open dialog's folder,
                    // and the text option, which starts checked.
                    session.Form.Location = new Point(123, 77);
                    ((OpenFileDialog)Ui.Field(session.Form, "openFileDialog")).InitialDirectory = folder;
                    session.Item("Включить текст в файл").PerformClick();
                }
                // The settings file exists once the first session is disposed.
                Assert.True(File.Exists(Session.SettingsFile));
                // The second session, made with keepSettings, gets back the place, the folder and
                // the unchecked text option, while the untouched option stays checked.
                using (Session session = new Session(keepSettings: true))
                {
                    Assert.Equal(new Point(123, 77), session.Form.Location);
                    Assert.Equal(folder, ((OpenFileDialog)Ui.Field(session.Form, "openFileDialog")).InitialDirectory);
                    Assert.False(session.Item("Включить текст в файл").Checked);
                    Assert.True(session.Item("Сохранить дополнительные параметры").Checked);
                }
            });
        }
    }
}
