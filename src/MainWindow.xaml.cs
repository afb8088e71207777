using System;
using System.IO;
using System.Windows;

namespace RMServerLog {
    public partial class MainWindow : Window {
        private const string KeywordsFile = "keywords.txt";

        /// <summary>
        /// Lists the lines of the log named by the first command-line argument and loads the saved keywords.
        /// </summary>
        public MainWindow() {
            InitializeComponent();
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1) {
                LstLog.ItemsSource = File.ReadAllLines(args[1]);
            }
            if (File.Exists(KeywordsFile)) {
                TxtKeywords.Text = File.ReadAllText(KeywordsFile);
            }
        }

        /// <summary>
        /// Writes the keywords only after the Confirm dialog returns true, then shows SaveOK.
        /// </summary>
        private void OnBtnSave(object sender, RoutedEventArgs e) {
            var confirm = new Confirm { Owner = this };
            confirm.LabelMessage.Content = "Save these keywords?";
            confirm.LabelDetail.Content = TxtKeywords.Text;
            if (confirm.ShowDialog() == true) {
                File.WriteAllText(KeywordsFile, TxtKeywords.Text);
                new SaveOK { Owner = this }.ShowDialog();
            }
        }
    }
}
