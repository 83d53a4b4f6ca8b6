/*
 * Shows a modal, borderless message window built entirely in code. Show assembles the window, a
 * close button on a draggable tool bar and centered white text. It applies a template from
 * GetCustomTemplate that draws a light gray rounded border around that content, then blocks in
 * ShowDialog until the button closes the window. The tool bar's Tag carries the window so that the
 * shared static ToolBar_MouseDown handler knows which window to drag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace Debloater.Utilities
{
    internal class OtherStyles
    {
        public static class CustomMessageBox
        {
            public static void Show(string message)
            {
                // A new style and template are built on each call, so message windows share no
                // state.
                Style messageBoxStyle = new Style(typeof(Window));
                messageBoxStyle.Setters.Add(new Setter(Control.TemplateProperty, GetCustomTemplate()));

                // With no system chrome and a transparent background, only the template's rounded
                // border is visible; WPF accepts AllowsTransparency only together with
                // WindowStyle.None.
                var messageBox = new Window
                {
                    Title = "Сообщение",
                    Width = 300,
                    Height = 150,
                    WindowStyle = WindowStyle.None,
                    ResizeMode = ResizeMode.NoResize,
                    AllowsTransparency = true,
                    Background = Brushes.Transparent,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Style = messageBoxStyle
                };

                // The grid has no rows or columns, so the tool bar and the text share one cell,
                // with the text centered in it.
                var grid = new Grid { Margin = new Thickness(20) };
                var toolBar = new ToolBar { Margin = new Thickness(0, 0, 0, 20) };

                toolBar.Tag = messageBox; // Устанавливаем Tag для ToolBar
                toolBar.MouseDown += ToolBar_MouseDown; // Привязываем обработчик событий MouseDown

                var exitButton = new Button
                {
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Content = "Закрыть",
                    Style = (Style)messageBox.FindResource("Exit_Style") // Устанавливаем стиль кнопки
                };
                exitButton.Click += (sender, e) => messageBox.Close(); // Закрываем окно при нажатии на кнопку
                toolBar.Items.Add(exitButton); // Добавляем кнопку на панель инструментов
                grid.Children.Add(toolBar); // Добавляем панель инструментов в сетку

                var textBlock = new TextBlock
                {
                    Text = message,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    Foreground = Brushes.White,
                    FontSize = 16
                };
                grid.Children.Add(textBlock);
                messageBox.Content = grid;
                messageBox.ShowDialog(); // Показываем окно как диалоговое
            }
            private static void ToolBar_MouseDown(object sender, MouseButtonEventArgs e)
            {
                // DragMove only works while the left button is held, so other buttons are ignored
                // rather than letting it throw.
                if (e.ChangedButton == MouseButton.Left)
                {
                    // The window comes from the Tag set in Show; if the sender is not a ToolBar or
                    // the Tag is not a Window, this ends up null and nothing moves.
                    var ParentWindow = (sender as ToolBar)?.Tag as Window;
                    ParentWindow?.DragMove();
                }
            }
            private static ControlTemplate GetCustomTemplate()
            {
                var template = new ControlTemplate(typeof(Window));
                var border = new FrameworkElementFactory(typeof(Border)); // Граница для шаблона

                border.SetValue(Border.BackgroundProperty, Brushes.LightGray); // Фон границы
                border.SetValue(Border.CornerRadiusProperty, new CornerRadius(10)); // Закругление углов
                border.SetValue(Border.BorderThicknessProperty, new Thickness(0)); // Толщина границы
                border.SetValue(Border.PaddingProperty, new Thickness(10)); // Внутренний отступ

                var contentPresenter = new FrameworkElementFactory(typeof(ContentPresenter)); // Презентер для содержимого
                border.AppendChild(contentPresenter); // Добавляем презентер к границе
                template.VisualTree = border; // Устанавливаем визуальное дерево шаблона

                return template; // Возвращаем готовый шаблон
            }
        }
    }
}
