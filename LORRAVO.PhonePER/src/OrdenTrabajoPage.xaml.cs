/*
 * Shows one work order from the local database, lets the assessor record acceptance and an
 * observation, and lets them take a photo for it. OnNavigatedTo reads the order id from the query
 * string and binds the order as the page's DataContext. btnSave_Click loads the same row in a
 * fresh context, writes date, acceptance and description, and goes back. The camera task's
 * Completed handler decodes the photo, keeps it in memory, writes it to isolated storage as
 * TempJPEG_{id}.jpg and shows the view and delete buttons. The order id is shared by saving, file
 * naming and navigation to VerFotoPage, so OnNavigatedTo must set it first.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Controls.Primitives;
using LORRAVO.PhonePER.Enums;
using LORRAVO.PhonePER.ModeloDatos;
using Microsoft.Phone.Tasks;
using System.Windows.Media.Imaging;
using Microsoft.Phone;
using System.IO.IsolatedStorage;
using LORRAVO.PhonePER.ProxyWSPhonePER;
using System.Text;

namespace LORRAVO.PhonePER
{
    public partial class OrdenTrabajoPage : PhoneApplicationPage
    {
        /// <summary>
        /// Set in OnNavigatedTo from the query string; it keys both the database row and the
        /// temporary photo file name.
        /// </summary>
        private int _IdOrdenTrabajo;
        private WSPhonePERClient _ws = new WSPhonePERClient();
        private Popup _help = new Popup();
        /// <summary>
        /// Created once with Completed wired, so the handler runs when control returns from the
        /// camera.
        /// </summary>
        private CameraCaptureTask ctask;
        /// <summary>
        /// Non-null once a photo has been decoded; btnVerFoto_Click uses it to tell whether a photo
        /// exists.
        /// </summary>
        private WriteableBitmap _CapturedImage;

        public OrdenTrabajoPage()
        {
            InitializeComponent();
            ctask = new CameraCaptureTask();
            ctask.Completed += new EventHandler<PhotoResult>(ctask_Completed);
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Back from the camera or the photo page the order is still bound, with the user's edits
            if (DataContext != null)
                return;
            // Mostrar datos
            using (LORRAVODataContext context = new LORRAVODataContext())
            {
                // For IdOrdenTrabajo=42 this gives 42; Single throws unless exactly one row has
                // that id.
                _IdOrdenTrabajo = Convert.ToInt32(NavigationContext.QueryString["IdOrdenTrabajo"]);
                var o = context.OrdenesTrabajo.Single(x => x.IdOrdenTrabajo == _IdOrdenTrabajo);
                // Valoracion is derived here: true only when the stored Aceptada value equals
                // ValoracionOrden.Aceptada.
                o.Valoracion = (o.Aceptada == (int)ValoracionOrden.Aceptada);

                // The context is disposed when this block ends, so the bound order is detached;
                // saving reloads its own copy.
                DataContext = o;
            }
        }


        private void btnImagen_Click(object sender, EventArgs e)
        {
            ctask.Show();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Comprobar que está lleno el chequeo (con igualar el valor es suficiente) y la descripción
            StringBuilder mensaje = new StringBuilder();
            // Both checks add lines to one message, so the user sees every missing item in a
            // single prompt.
            if (!chkAceptada.IsChecked.Value)
            {
                mensaje.AppendLine("No ha chequeado la valoración.");
            }
            if (String.IsNullOrEmpty(tbxDescripcion.Text))
            {
                mensaje.AppendLine("No ha introducido ninguna observación.");
            }
            if (mensaje.Length > 0)
            {
                mensaje.AppendLine("¿Desea continuar?");
                // OK continues to save despite the warnings; Cancel leaves the page unchanged.
                if (MessageBox.Show(mensaje.ToString(), "Aviso", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel) return;
            }

            // Actualizar datos localmente.
            // Para ello: FechaValoracion = Today ,Aceptada ,Descripcion
            try
            {
                using (var context = new LORRAVODataContext())
                {
                    // A new context is needed because changes must be tracked by the context that
                    // calls SubmitChanges.
                    var o = context.OrdenesTrabajo.Where(x => x.IdOrdenTrabajo == _IdOrdenTrabajo).FirstOrDefault();
                    o.FechaValoracion = DateTime.Today;
                    // An unchecked box is stored as Denegada, so every save records an explicit
                    // decision.
                    if (chkAceptada.IsChecked.Value) o.Aceptada = (byte)ValoracionOrden.Aceptada; else o.Aceptada = (byte)ValoracionOrden.Denegada;
                    o.Descripcion = tbxDescripcion.Text;

                    context.SubmitChanges();
                }
            }
            catch
            {
                // The page stays open with the assessor's input, so Guardar can be tried again.
                MessageBox.Show("Error al almacenar la orden en el repositorio local.", "Error", MessageBoxButton.OK);
                return;
            }
            // Reached only after SubmitChanges succeeded, since the catch returns early.
            this.NavigationService.GoBack();
        }

        private void btnAyuda_Click(object sender, EventArgs e)
        {
            // The panel is rebuilt on each click and replaces the single popup's child, so only
            // one help view exists at a time.
            StackPanel sp = new StackPanel();
            sp.Background = new SolidColorBrush(Colors.Black);
            sp.Width = 300;
            sp.Height = 400;

            Border b = new Border();
            b.BorderBrush = new SolidColorBrush(Colors.White);
            b.BorderThickness = new Thickness(7);

            Button bClose = new Button();
            bClose.Content = "Cerrar";
            bClose.Margin = new Thickness(5);
            bClose.Click += new RoutedEventHandler(close_Click);

            TextBlock tb = new TextBlock();
            tb.FontSize = 24;
            tb.Foreground = new SolidColorBrush(Colors.White);
            tb.TextWrapping = TextWrapping.Wrap;
            tb.Text = "Pulse sobre el botón con imagen de cámara para tomar una foto.\nEsto mostrará la herramienta para capturar fotos. Una vez hecha la puede aceptar o rechazar.\n";
            tb.Margin = new Thickness(5);

            sp.Children.Add(tb);
            sp.Children.Add(bClose);
            b.Child = sp;
            _help.Child = b;
            // Fixed pixel offsets place the 300 by 400 panel near the screen centre.
            _help.VerticalOffset = 200;
            _help.HorizontalOffset = 85;
            _help.IsOpen = true;
        }

        void close_Click(object sender, RoutedEventArgs e)
        {
            _help.IsOpen = false;
        }

        private void btnVerFoto_Click(object sender, RoutedEventArgs e)
        {
            if (_CapturedImage == null)
            {
                MessageBox.Show("Primero debe capturar una imagen.", "Error", MessageBoxButton.OK);
                return;
            }

            // Pasamos el id de la orden de trabajo por el querystring
            string iden = String.Format("?IdOrdenTrabajo={0}", _IdOrdenTrabajo);
            // With id 42 this navigates to /VerFotoPage.xaml?IdOrdenTrabajo=42.
            this.NavigationService.Navigate(new Uri(String.Format("/VerFotoPage.xaml{0}", iden), UriKind.Relative));
        }

        private void btnEliminarFoto_Click(object sender, RoutedEventArgs e)
        {
            if (_CapturedImage != null)
            {
                // Same name pattern as in ctask_Completed, so this removes the file that handler
                // wrote.
                string nombreFichero = String.Format("TempJPEG_{0}.jpg", _IdOrdenTrabajo);

                using (IsolatedStorageFile isoFile = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    if (isoFile.FileExists(nombreFichero))
                    {
                        isoFile.DeleteFile(nombreFichero);
                    }
                }
                // Hiding both buttons mirrors ctask_Completed, which shows them after a successful
                // capture.
                btnVerFoto.Visibility = System.Windows.Visibility.Collapsed;
                btnEliminarFoto.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        void ctask_Completed(object sender, PhotoResult e)
        {
            // A cancelled or failed capture leaves any earlier photo, file and buttons as they
            // were.
            if (e.TaskResult == TaskResult.OK)
            {
                if (e.ChosenPhoto != null)
                {
                    _CapturedImage = PictureDecoder.DecodeJpeg(e.ChosenPhoto);

                    string nombreFichero = String.Format("TempJPEG_{0}.jpg", _IdOrdenTrabajo);

                    using (IsolatedStorageFile isoFile = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        // A previous photo for this order is removed first so the new capture
                        // fully replaces it.
                        if (isoFile.FileExists(nombreFichero))
                        {
                            isoFile.DeleteFile(nombreFichero);
                        }

                        using (IsolatedStorageFileStream isoFileStream = isoFile.CreateFile(nombreFichero))
                        {
                            // Saved at the decoded width and height with orientation 0 and JPEG
                            // quality 85 on the 0 to 100 scale.
                            _CapturedImage.SaveJpeg(isoFileStream, _CapturedImage.PixelWidth, _CapturedImage.PixelHeight, 0, 85);
                        }
                    }

                    btnVerFoto.Visibility = System.Windows.Visibility.Visible;
                    btnEliminarFoto.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
    }
}
