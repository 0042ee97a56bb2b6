/*
 * Main window for managing saved searches. On load it subscribes to the shared manager's events,
 * reads the search list from a file next to the program and fills the upper grid, where each row's
 * Tag holds its ParserItem. The lower grid shows the adverts of whichever row is current. Adding
 * or deleting a search and closing the window each write the list back to the same file.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AvitoChecker.Classes;
using AvitoChecker.Models;

namespace AvitoChecker
{
    public partial class MainForm : Form
    {
        #region Поля
        /// <summary>
        /// Список поисков хранится в одном файле рядом с программой.
        /// </summary>
        private readonly string _itemsPath = Path.Combine(Application.StartupPath, "Parsers.xml");
        /// <summary>
        /// A single instance shared through a static property, so any other code using
        /// ParsersManager.Instance works on this same list.
        /// </summary>
        private readonly ParsersManager manager = ParsersManager.Instance;
        #endregion

        #region Свойства
        /// <summary>
        /// Null when the grid has no current row or the row's Tag is not a ParserItem;
        /// RefreshParsers sets Tag on every row.
        /// </summary>
        private ParserItem SelectedItem => gridParsers.CurrentRow?.Tag as ParserItem;
        #endregion

        #region Конструктор
        public MainForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Методы
        /// <summary>
        /// Перестраивает таблицу поисков, сохраняя выбранную строку.
        /// </summary>
        private void RefreshParsers()
        {
            // Captured before Clear, because clearing the rows drops the current row; the loop
            // then restores it by reference comparison.
            var selected = SelectedItem;
            gridParsers.Rows.Clear();
            foreach (var item in manager.Items)
            {
                // Rows.Add returns the new row's index, which is used to fetch the row. A null
                // State is shown as "Остановлен".
                var row = gridParsers.Rows[gridParsers.Rows.Add(item.Site, item.SearchUrl, item.State ?? "Остановлен", item.LastAccess)];
                row.Tag = item;
                if (item == selected)
                    gridParsers.CurrentCell = row.Cells[0];
            }
            // The current row may have changed or vanished during the rebuild, so the advert grid
            // is refilled to match.
            RefreshAdverts();
        }

        /// <summary>
        /// Показывает объявления выбранного поиска.
        /// </summary>
        private void RefreshAdverts()
        {
            gridAdverts.Rows.Clear();
            var item = SelectedItem;
            if (item == null)
                return;
            // ToList copies the values first, so the loop walks a fixed snapshot rather than the
            // item's live dictionary.
            foreach (var advert in item.Items.Values.ToList())
                gridAdverts.Rows.Add(advert.Item, advert.Price, advert.City, advert.URL);
        }

        private void SaveItems()
        {
            manager.Save(_itemsPath);
        }
        #endregion

        #region Обработчики событий
        private void MainForm_Load(object sender, EventArgs e)
        {
            manager.PropertyChanged += Manager_PropertyChanged;
            manager.Notify += Manager_Notify;
            manager.Load(_itemsPath);
            RefreshParsers();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveItems();
        }

        private void Manager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshParsers();
        }

        /// <summary>
        /// Notify приходит из потока таймера, поэтому таблица обновляется в потоке окна.
        /// </summary>
        private void Manager_Notify(object sender, string state, string lastAccess)
        {
            // BeginInvoke queues the rebuild on the window thread without blocking the caller. The
            // state and lastAccess arguments are ignored because the whole grid is rebuilt from
            // manager.Items.
            BeginInvoke(new Action(RefreshParsers));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A null result means the manager rejected the link. The text is trimmed first.
            if (manager.AddItem(txtUrl.Text.Trim()) == null)
            {
                lblStatus.Text = "Поиск не добавлен: сайт не поддерживается или ссылка неверна";
                return;
            }
            lblStatus.Text = "Поиск добавлен";
            txtUrl.Clear();
            SaveItems();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (SelectedItem != null)
                SelectedItem.IsRunning = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (SelectedItem != null)
                SelectedItem.IsRunning = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedItem == null)
                return;
            // The grid is rebuilt and the file rewritten straight away, so the deletion persists
            // even if the program does not close normally.
            manager.DeleteItem(SelectedItem);
            RefreshParsers();
            SaveItems();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // Opens modally over this window and is disposed when it closes.
            using (var form = new SettingsForm())
                form.ShowDialog(this);
        }

        private void gridParsers_SelectionChanged(object sender, EventArgs e)
        {
            RefreshAdverts();
        }
        #endregion
    }
}
