/*
 * Modal notice window whose single button sets DialogResult to true, which closes it.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace RMServerLog {
    public partial class SaveOK : Window {
        public SaveOK() {
            InitializeComponent();
        }

        private void OnBtnConfirm(object sender, RoutedEventArgs e) {
            DialogResult = true;
        }
    }
}
