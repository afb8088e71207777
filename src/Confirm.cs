/*
 * Modal yes/no dialog window: the confirm and cancel buttons set DialogResult, which closes the
 * window and returns true or false to the caller of ShowDialog.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using Catel.Data;
using ICSharpCode.SharpZipLib.Zip;
using Catel.Logging;

namespace RMServerLog {
    public partial class Confirm : Window {
        public Confirm() {
            InitializeComponent();
        }

        private void OnBtnConfirm(object sender, RoutedEventArgs e) {
            DialogResult = true;
        }

        private void OnBtnCancel(object sender, RoutedEventArgs e) {
            DialogResult = false;
        }
    }
}
