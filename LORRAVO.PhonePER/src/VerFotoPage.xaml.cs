/*
 * Shows a photo kept in isolated storage for one work order. OnNavigatedTo reads IdOrdenTrabajo
 * from the query string and builds the file name from it, for example 42 gives TempJPEG_42.jpg. It
 * then decodes that JPEG into the page's image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows.Media.Imaging;
using Microsoft.Phone;

namespace LORRAVO.PhonePER
{
    public partial class VerFotoPage : PhoneApplicationPage
    {
        public VerFotoPage()
        {
            InitializeComponent();
        }

        int _IdOrdenTrabajo;

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The indexer throws if the key is absent, and Convert.ToInt32 throws on text that is
            // not a number.
            _IdOrdenTrabajo = Convert.ToInt32(NavigationContext.QueryString["IdOrdenTrabajo"]);
            string FileName = string.Format("TempJPEG_{0}.jpg", _IdOrdenTrabajo);
            this.ReadFromIsolatedStorage(FileName);
        }

        void ReadFromIsolatedStorage(string fileName)
        {
            // This 200×200 bitmap is replaced by the one PictureDecoder returns.
            WriteableBitmap bi = new WriteableBitmap(200, 200);
            using (IsolatedStorageFile store =
                IsolatedStorageFile.GetUserStoreForApplication())
            {
                // FileMode.Open throws if no photo was saved for this order.
                using (IsolatedStorageFileStream stream =
                    store.OpenFile(fileName, FileMode.Open, FileAccess.Read))
                {
                    bi = PictureDecoder.DecodeJpeg(stream);
                }
            }

            // Set the image source to the selected bitmap 
            MainImage.Source = bi;
        }

        private void btnVolver_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
        }
    }
}
