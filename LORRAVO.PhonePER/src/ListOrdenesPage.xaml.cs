/*
 * Keeps an inspector's list of unvalued work orders in sync between a local LINQ-to-SQL database
 * and a web service, and shows that list on the page. After login, the Loaded handler opens a push
 * channel, downloads the server's orders and uploads every locally valued order together with its
 * stored photo. Downloads merge the server list into the local database and then rebuild the bound
 * collection, while each successful upload deletes the order's row and photo. A shared counter of
 * pending uploads, together with menu disabling, keeps a second transfer from starting until all
 * replies have arrived. Push toasts and network changes start new downloads or transfers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Linq;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Notification;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using LORRAVO.PhonePER.Enums;
using LORRAVO.PhonePER.ModeloDatos;
using LORRAVO.PhonePER.ProxyWSPhonePER;
using System.Windows.Data;

namespace LORRAVO.PhonePER
{
    public partial class ListOrdenesPage : PhoneApplicationPage
    {
        #region "Variables"

        /// <summary>
        /// Set from the first row of the local Peritos table in the Loaded handler and passed,
        /// converted to PeritoPhone, in every service call; it stays null until then.
        /// </summary>
        private Perito _Perito;
        /// <summary>
        /// One proxy serves the whole page, and its completion handlers are attached once in the
        /// constructor, so every async call reports back through them.
        /// </summary>
        private WSPhonePERClient _ws = new WSPhonePERClient();
        /// <summary>
        /// Bound as the page's DataContext; it is filled only with orders still marked SinValorar,
        /// reloaded from the local database by OnNavigatedTo and FormsOrdenes.
        /// </summary>
        private ObservableCollection<OrdenTrabajo> _OrdenesTrabajo = new ObservableCollection<OrdenTrabajo>();
        /// <summary>
        /// Number of UpdateOrdenAsync replies still outstanding; Transferir refuses to start while
        /// it is above zero, and TransferirOrden_Completed re-enables the menu when it falls back
        /// to zero.
        /// </summary>
        private volatile int _Transferencias = 0;
        #endregion "Variables"
        #region "Constructor"

        public ListOrdenesPage()
        {
            InitializeComponent();
            DataContext = _OrdenesTrabajo;

            this.Loaded += new RoutedEventHandler(ListOrdenesPage_Loaded);

            _ws.SetSubscriptionURICompleted +=
                new EventHandler<SetSubscriptionURICompletedEventArgs>(LeerURI_Completed);
            _ws.ListOrdenesCompleted +=
                new EventHandler<ListOrdenesCompletedEventArgs>(DescargaOrdenes_Completed);
            _ws.UpdateOrdenCompleted +=
                new EventHandler<UpdateOrdenCompletedEventArgs>(TransferirOrden_Completed);

            // Static event that can fire while no transfer is running; the handler retries uploads
            // when the network comes back.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
        }

        #endregion "Constructor"

        #region "Métodos eventos página"

        private void ListOrdenesPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Without authentication the page sends the user to login and keeps this handler
            // attached, so the setup below runs when the page loads again after a successful
            // login.
            if (App.Autenticado != true)
            {
                NavigationService.Navigate(new Uri("/UserPassPage.xaml", UriKind.Relative));
            }
            else
            {
                // Detaching here makes the setup below run once per page instance even if Loaded
                // fires again.
                this.Loaded -= new RoutedEventHandler(ListOrdenesPage_Loaded);
                ApplicationBar.IsVisible = true;
                using (LORRAVODataContext data = new LORRAVODataContext())
                {
                    // First() throws when the Peritos table is empty, so a stored inspector row is
                    // a precondition of this page.
                    _Perito = data.Peritos.First();
                }
                // _Perito must already be set here, because the push channel, the download and the
                // transfer all send it to the service.
                AbrirCanalPush();
                DescargarOrdenes();
                Transferir();
            }
        }

        private void btnCambioPass_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/CambioPassPage.xaml", UriKind.Relative));
        }

        private void btnTransferir_Click(object sender, EventArgs e)
        {
            Transferir();
        }

        private void btnDescargar_Click(object sender, EventArgs e)
        {
            DescargarOrdenes();
        }

        private void EnableMenu()
        {
            // Calls can come from service callbacks or network events, so the button changes are
            // queued onto the UI thread.
            Dispatcher.BeginInvoke(() =>
                {
                    foreach(ApplicationBarIconButton button in ApplicationBar.Buttons)
                    {
                        button.IsEnabled = true;
                    }
                });
        }

        private void DisableMenu()
        {
            Dispatcher.BeginInvoke(() =>
                {
                    foreach (ApplicationBarIconButton button in ApplicationBar.Buttons)
                    {
                        button.IsEnabled = false;
                    }
                });

        }

        /// <summary>
        /// One popup is reused; each help click builds a fresh panel and replaces its child, and
        /// close_Click only hides it.
        /// </summary>
        private Popup _help = new Popup();
        private void btnAyuda_Click(object sender, EventArgs e)
        {
            StackPanel stk = new StackPanel();
            stk.Background = new SolidColorBrush(Colors.Black);
            stk.Width = 300;
            stk.Height = 400;

            Border border = new Border();
            border.BorderBrush = new SolidColorBrush(Colors.White);
            border.BorderThickness = new Thickness(7);

            Button buttonClose = new Button();
            buttonClose.Content = "Cerrar";
            buttonClose.Margin = new Thickness(5);
            buttonClose.Click += new RoutedEventHandler(close_Click);

            TextBlock tb = new TextBlock();
            tb.FontSize = 24;
            tb.Foreground = new SolidColorBrush(Colors.White);
            tb.TextWrapping = TextWrapping.Wrap;
            tb.Text = "Mantenga seleccionada la orden de trabajo que desee valorar.\n" +
                "Esto mostrará el formulario de valoración de la orden.\n";
            tb.Margin = new Thickness(5);

            stk.Children.Add(tb);
            stk.Children.Add(buttonClose);
            border.Child = stk;

            _help.Child = border;
            _help.VerticalOffset = 200;
            _help.HorizontalOffset = 85;
            _help.IsOpen = true;
        }

        private void close_Click(object sender, RoutedEventArgs e)
        {
            _help.IsOpen = false;
        }

        #endregion "Métodos eventos página"

        #region "Proxy"

        void Transferir()
        {
            // While uploads are pending the same orders would be sent again: they wait for the next transfer
            if (!NetworkInterface.GetIsNetworkAvailable() || _Transferencias > 0)
                return;
            else
            {
                DisableMenu();
                using (LORRAVODataContext data = new LORRAVODataContext())
                {
                    // Picks every order whose Aceptada value is above SinValorar, that is, every
                    // order already valued on the valuation page.
                    var ordenes = data.OrdenesTrabajo.Where(o => o.Aceptada > (int)ValoracionOrden.SinValorar).ToArray();
                    if (ordenes.Length > 0)
                    {
                        // The counter is set to the full batch size before any request goes out,
                        // so an early reply cannot bring it to zero while calls are still being
                        // sent.
                        _Transferencias = ordenes.Length;
                        foreach (var o in ordenes)
                        {
                            string fileName = string.Format("TempJPEG_{0}.jpg", o.IdOrdenTrabajo);
                            // The order entity travels as user state so the completion handler
                            // knows which row and photo to delete; GetFotoBytes sends null when no
                            // photo file exists for the order.
                            _ws.UpdateOrdenAsync((PeritoPhone)_Perito, (OrdenTrabajoPhone)o, GetFotoBytes(fileName), o);
                        }
                    }
                    else
                    {
                        // Nothing to upload, so the menu disabled above is re-enabled straight
                        // away.
                        EnableMenu();
                        _Transferencias = 0;
                    }
                }
            }
        }

        void DescargarOrdenes()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
                return;
            else
            {
                DisableMenu();
                // The menu stays disabled until DescargaOrdenes_Completed runs, which re-enables
                // it whatever the outcome.
                _ws.ListOrdenesAsync((PeritoPhone)_Perito);
            }
        }

        /// <summary>
        /// The service reply to the URI registration is ignored.
        /// </summary>
        void LeerURI_Completed(object sender, SetSubscriptionURICompletedEventArgs e)
        {
        }

        void TransferirOrden_Completed(object sender, UpdateOrdenCompletedEventArgs e)
        {
            // Every reply counts down, failed or not. An order whose upload failed keeps its row
            // and photo and is sent again by the next Transferir. For example, with 3 uploads, one
            // failing: the counter goes 3, 2, 1, 0, the menu returns, and one order is left for
            // later.
            _Transferencias--;
            if (e.Error == null && e.Result == true)
            {
                OrdenTrabajo ot = e.UserState as OrdenTrabajo;
                // Removing from the bound list has no effect when the instance is not in it.
                _OrdenesTrabajo.Remove(ot);
                using (LORRAVODataContext data = new LORRAVODataContext())
                {
                    // A download that ended meanwhile may have removed the row already
                    var ordenTrabajo = data.OrdenesTrabajo.Where(x => x.IdOrdenTrabajo == ot.IdOrdenTrabajo).FirstOrDefault();
                    if (ordenTrabajo != null)
                        data.OrdenesTrabajo.DeleteOnSubmit(ordenTrabajo);
                    // Commits the delete, or nothing when the row was already gone; the photo is
                    // then removed whatever the case.
                    data.SubmitChanges();
                    //Borrar imagen de ordentrabajo
                    string fileName = string.Format("TempJPEG_{0}.jpg", ot.IdOrdenTrabajo);
                    DeleteFile(fileName);
                }
            }
            // Only the last outstanding reply re-enables the menu.
            if (_Transferencias == 0)
                EnableMenu();
        }

        void DescargaOrdenes_Completed(object sender, ListOrdenesCompletedEventArgs e)
        {
            var ordenes = e.Error == null ? e.Result : null;
            // A failed call, or a null or empty result, leaves the local database untouched, and the
            // menu is still re-enabled below.
            if (ordenes != null && ordenes.Count > 0)
            {
                try
                {
                    using (var data = new LORRAVODataContext())
                    {
                        foreach (var ordenTrabajo in ordenes)
                        {
                            // Only IDs unknown locally are inserted, so rows already present keep
                            // their local state, including any valuation.
                            if (!data.OrdenesTrabajo.Any(o => o.IdOrdenTrabajo == ordenTrabajo.IdOrdenTrabajo))
                            {
                                data.OrdenesTrabajo.InsertOnSubmit((OrdenTrabajo)ordenTrabajo);
                            }
                        }
                        // Local rows missing from the server list are deleted. Example: local IDs
                        // {1,2} and server IDs {2,3} insert 3, delete 1 and leave 2 untouched.
                        foreach (var ordenTrabajo in data.OrdenesTrabajo)
                        {
                            if (!ordenes.Any(o => o.IdOrdenTrabajo == ordenTrabajo.IdOrdenTrabajo))
                            {
                                data.OrdenesTrabajo.DeleteOnSubmit(ordenTrabajo);
                            }
                        }
                        data.SubmitChanges();
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                    MessageBox.Show(
                        "Se ha producido un error en la descarga de órdenes de trabajo" +
                                        "\nError: ." + ex.Message,
                        "Error", MessageBoxButton.OK);
                }
                // The database merge is finished or has failed by now; the bound list is rebuilt
                // from the local database on the UI thread.
                Dispatcher.BeginInvoke(() =>
                {
                    //este método descarga ordenes desde la bd local y las aplica sobre la colección
                    this.FormsOrdenes();
                });
            }
            EnableMenu();
        }

        /// <summary>
        /// Reads the whole photo file from isolated storage into one array, sized from the stream
        /// length, and returns null when the file does not exist.
        /// </summary>
        byte[] GetFotoBytes(string fileName)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(fileName))
                {
                    IsolatedStorageFileStream stream = store.OpenFile(fileName, FileMode.Open);
                    byte[] Foto = new byte[stream.Length];
                    stream.Read(Foto, 0, (int)stream.Length);
                    stream.Close();
                    return Foto;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Deletes the file only if it exists, so a missing photo is not an error.
        /// </summary>
        void DeleteFile(string fileName)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(fileName))
                {
                    store.DeleteFile(fileName);
                }
            }
        }

        #endregion "Proxy"

        #region "Eventos de la lista"

        private void OnOrdenTrabajoHold(object sender, Microsoft.Phone.Controls.GestureEventArgs e)
        {
            // Finds the held order through the data context of the templated StackPanel and opens
            // the valuation page with its ID in the query string.
            OrdenTrabajo ot = (sender as StackPanel).DataContext as OrdenTrabajo;
            string _queryStr = string.Format("?IdOrdenTrabajo={0}",
                                            ot.IdOrdenTrabajo);
            NavigationService.Navigate(new Uri(
                string.Format("/OrdenTrabajoPage.xaml{0}",
                _queryStr), UriKind.Relative));
        }

        #endregion "Eventos de la lista"

        #region "Filtrado de la lista"

        private void OnOrdenTrabajoFiltering(object sender, FilterEventArgs e)
        {
            // Items that are not OrdenTrabajo stay rejected.
            e.Accepted = false;
            OrdenTrabajo ot = e.Item as OrdenTrabajo;
            if (ot != null)
            {
                //still not accepted
                e.Accepted = (ot.Aceptada == (int)ValoracionOrden.SinValorar);
            }
        }
        #endregion "Filtrado de la lista"

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Nothing is reloaded when the page resource is missing or its view does not exist
            // yet.
            CollectionViewSource otCollectionViewSource = Resources["OrdenTrabajo"] as CollectionViewSource;
            if (otCollectionViewSource != null && otCollectionViewSource.View != null)
            {
                using (var data = new LORRAVODataContext())
                {
                    // The list is cleared and refilled from the database, then the view is
                    // refreshed so that changes made on the valuation page show up.
                    _OrdenesTrabajo.Clear();
                    data.OrdenesTrabajo.Where(o => o.Aceptada == (int)ValoracionOrden.SinValorar).ToList()
                    .ForEach(o => _OrdenesTrabajo.Add(o));
                    otCollectionViewSource.View.Refresh();
                    // When the user comes back from the valuation page, any orders accepted there
                    // are sent straight away, or with the next transfer if one is still running.
                    if (data.OrdenesTrabajo.Where(o => o.Aceptada != (int)ValoracionOrden.SinValorar).Count() > 0)
                    {
                        Transferir();
                    }
                }
            }
        }

        #region "Formularizar datos"

        /// <summary>
        /// Same reload as in OnNavigatedTo, but without the null check on the view source, so a
        /// missing resource throws and is reported through the message box below.
        /// </summary>
        private void FormsOrdenes()
        {
            try
            {
                _OrdenesTrabajo.Clear();
                using (var data = new LORRAVODataContext())
                {
                    data.OrdenesTrabajo.Where(o => o.Aceptada == (int)ValoracionOrden.SinValorar).ToList()
                    .ForEach(o => _OrdenesTrabajo.Add(o));
                }
                CollectionViewSource otCollectionViewSource = Resources["OrdenTrabajo"] as CollectionViewSource;
                otCollectionViewSource.View.Refresh();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
                MessageBox.Show(
                    "Se ha producido un error en la descarga de órdenes de trabajo" +
                                    "\nError: ." + ex.Message,
                    "Error", MessageBoxButton.OK);
            }
        }
        #endregion "Formularizar datos"

        #region "Notificador Push"

        //establecer la conexión de salida con el canal MPN
        private void AbrirCanalPush()
        {
            HttpNotificationChannel channel;
            string _canal = "CanalLORRAVO";
            // The channel is looked up by name, so a channel left open from an earlier run is
            // reused instead of being created again.
            channel = HttpNotificationChannel.Find(_canal);

            if (channel == null)
            {
                channel = new HttpNotificationChannel(_canal);
                channel.ChannelUriUpdated
                    += new EventHandler<NotificationChannelUriEventArgs>(PushChannel_ChannelUriUpdated);
                channel.ErrorOccurred
                    += new EventHandler<NotificationChannelErrorEventArgs>(PushChannel_ErrorOccurred);
                // Register for this notification only if you need to receive the notifications while your application is running.
                channel.ShellToastNotificationReceived
                    += new EventHandler<NotificationEventArgs>(PushChannel_ShellToastNotificationReceived);
                channel.Open();
                // Binding to toast lets notifications appear in the shell while the application is
                // not running.
                channel.BindToShellToast();
            }
            else //si ya se ha abierto lo reasocio con los eventos
            {
                // An existing channel only needs the handlers of this page instance attached
                // again.
                channel.ChannelUriUpdated
                    += new EventHandler<NotificationChannelUriEventArgs>(PushChannel_ChannelUriUpdated);
                channel.ErrorOccurred
                    += new EventHandler<NotificationChannelErrorEventArgs>(PushChannel_ErrorOccurred);
                // Register for this notification only if you need to receive the notifications while your application is running.
                channel.ShellToastNotificationReceived
                    += new EventHandler<NotificationEventArgs>(PushChannel_ShellToastNotificationReceived);
            }
        }

        void PushChannel_ChannelUriUpdated(object sender, NotificationChannelUriEventArgs e)
        {
            // Each new channel URI is sent to the service together with the inspector, so the
            // server can address this device.
            _ws.SetSubscriptionURIAsync((PeritoPhone)_Perito, e.ChannelUri.ToString());
        }

        void PushChannel_ErrorOccurred(object sender, NotificationChannelErrorEventArgs e)
        {
            // Channel errors may arrive off the UI thread, so the message box is queued through
            // the dispatcher.
            Dispatcher.BeginInvoke(() =>
            {
                string _errorMessage = string.Format("Se ha producido un problema {0} al intentar recibir notificaciones.\nInfo. Técnica: {1} ({2}) {3}", e.ErrorType, e.Message, e.ErrorCode, e.ErrorAdditionalData);
                MessageBox.Show(_errorMessage);
            });
        }

        void PushChannel_ShellToastNotificationReceived(object sender, NotificationEventArgs e)
        {
            StringBuilder _message = new StringBuilder();
            // The toast's first text field is read with the wp:Text1 key and shown with a fixed
            // prefix.
            _message.AppendFormat("PhonePER: {0}",e.Collection["wp:Text1"]);
            Dispatcher.BeginInvoke(() =>
            {
                MessageBox.Show(_message.ToString());
            });

            // Every toast also starts a download, which returns early when no network is
            // available.
            DescargarOrdenes();
        }

        #endregion "Notificador Push"

        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            // Only a change to an available network triggers a transfer; Transferir still skips
            // the call while uploads are pending.
            bool networkAvailable = NetworkInterface.GetIsNetworkAvailable();
            //si se ha activado la red y hay ordenes que transferir, lo hacemos.
            if (networkAvailable)
            {
                Transferir();
            }
        }

    }
}
