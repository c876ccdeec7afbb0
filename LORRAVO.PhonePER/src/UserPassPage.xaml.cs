/*
 * Login page that checks credentials against the web service and prepares the local database for
 * the other pages. Each time the page loads, it clears App.Autenticado and creates the local
 * database if it is missing. The done button disables the page and starts an asynchronous
 * validation. The completion handler then saves the remember-me settings, rebuilds the database
 * around the returned perito when needed, sets App.Autenticado and opens the order list. Every
 * completion branch re-enables the page.
 */
using System;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using System.Windows.Controls.Primitives;
using LORRAVO.PhonePER.ModeloDatos;
using LORRAVO.PhonePER.ProxyWSPhonePER;

namespace LORRAVO.PhonePER
{
    public partial class UserPassPage : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the remember-me values written after a successful login.
        /// </summary>
        private AppSettings settings = new AppSettings();

        public UserPassPage()
        {
            Loaded += new RoutedEventHandler(UserPassPage_Loaded);
            InitializeComponent();
        }

        private void UserPassPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared on every load, so returning to this page counts as logged out until
                // validation succeeds again.
                App.Autenticado = false;

                //Aseguramos la creación de la base de datos local. Si ya existe, nada.
                using (var db = new LORRAVODataContext())
                {
                    // Created only when missing, so data from earlier sessions is kept.
                    if (!db.DatabaseExists())
                        db.CreateDatabase();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                MessageBox.Show("Ha ocurrido un error al inicializar la aplicación. La aplicación se cerrará.", "Error", MessageBoxButton.OK);
                NavigationService.GoBack();
            }
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            // Disabling the page and the menu blocks a second submit while the request is pending.
            // They are enabled again at the end of the completion handler, or here if starting the
            // call throws.
            this.IsEnabled = false;
            ApplicationBar.IsMenuEnabled = false;
            try
            {
                // A new client is made on each click, each with its own single handler
                // subscription.
                WSPhonePERClient ws = new WSPhonePERClient();
                ws.ValidaUsuarioCompleted += new EventHandler<ValidaUsuarioCompletedEventArgs>(ws_ValidaUsuarioCompleted);
                ws.ValidaUsuarioAsync(textBoxUsername.Text, passwordBoxPassword.Password);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                MessageBox.Show("Ha ocurrido un error al validar al usuario.", "Error", MessageBoxButton.OK);
                this.IsEnabled = true;
                ApplicationBar.IsMenuEnabled = true;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            textBoxUsername.Text = "";
            passwordBoxPassword.Password = "";
            chkRememberMe.IsChecked = false;
        }

        void ws_ValidaUsuarioCompleted(object sender, ValidaUsuarioCompletedEventArgs e)
        {
            // An Error means the call itself failed; a null Result with no error means the
            // credentials were rejected.
            if (e.Error != null)
            {
                MessageBox.Show("No se ha podido autenticar en la aplicación. Realice otro intento.", "Error", MessageBoxButton.OK);
            }
            else
            {
                var perito = e.Result;
                if (perito != null)
                {
                    try
                    {
                        // IsChecked is a nullable bool, so comparing with true treats null as
                        // unchecked.
                        if (chkRememberMe.IsChecked == true)
                        {
                            settings.UsernameSetting = textBoxUsername.Text;
                            settings.PasswordSetting = passwordBoxPassword.Password;
                            settings.RememberMeSetting = true;
                        }
                        else
                            settings.RememberMeSetting = false;

                        MessageBox.Show("Autenticado", "Acceso al sistema PhonePER", MessageBoxButton.OK);

                        //Borramos y creamos la base de datos local, metiendo al perito
                        using (var db = new LORRAVODataContext())
                        {
                            // If this perito's id is already stored, the database is left as is.
                            // Otherwise it is deleted and recreated holding only this perito. For
                            // example, stored id 5 and returned id 7 gives delete, create, then
                            // insert 7. That way Peritos.First() on other pages returns the
                            // logged-in perito.
                            if ((db.Peritos.Any(p => p.IdPerito == perito.IdPerito)) == false)
                            {
                                db.DeleteDatabase();
                                db.CreateDatabase();
                                db.Peritos.InsertOnSubmit((Perito)perito);
                                db.SubmitChanges();
                            }
                        }

                        // Reached only if every step above succeeded; after an exception the flag
                        // stays false.
                        App.Autenticado = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex);
                        MessageBox.Show("Ha ocurrido un error al intentar acceder a la base de datos. La aplicación se cerrará.", "Error", MessageBoxButton.OK);
                    }

                    // Runs whether or not the try block failed.
                    NavigationService.Navigate(new Uri("/ListOrdenesPage.xaml", UriKind.Relative));
                }
                else
                    MessageBox.Show("Usuario o password incorrectos. Revise los datos.", "Sesión no iniciada", MessageBoxButton.OK);
            }

            this.IsEnabled = true;
            ApplicationBar.IsMenuEnabled = true;
        }
    }
}
