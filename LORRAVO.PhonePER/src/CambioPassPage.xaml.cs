/*
 * Lets the user change the password of the single Perito cached in the local database. The
 * constructor loads the first stored Perito, binds it as the page's DataContext and subscribes the
 * shared web service client's completion event once. The button handler checks the typed values
 * against the cached Perito and sends the request asynchronously. When the server accepts, the
 * completion handler saves the new password in both the cached object and the local database row,
 * then navigates back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using LORRAVO.PhonePER.ModeloDatos;
using LORRAVO.PhonePER.ProxyWSPhonePER;

namespace LORRAVO.PhonePER
{
    public partial class CambioPassPage : PhoneApplicationPage
    {
        /// <summary>
        /// Loaded by a context that is disposed at once, so later saves must fetch the row again by
        /// IdPerito in a new context.
        /// </summary>
        private Perito _Perito;
        private WSPhonePERClient _ws = new WSPhonePERClient();

        public CambioPassPage()
        {
            _ws.CambiarPasswordCompleted += new EventHandler<CambiarPasswordCompletedEventArgs>(CambioPassword_Completed);

            using (var db = new LORRAVODataContext())
            {
                // First() throws on an empty table; the login page is what stores a Perito there.
                _Perito = db.Peritos.First();
                DataContext = _Perito;
            }

            InitializeComponent();
        }

        private void CambioPassword_Completed(object sender, CambiarPasswordCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // A false Result means the server refused the change, usually because the current
                // password did not match.
                if (e.Result == true)
                {
                    using (var db = new LORRAVODataContext())
                    {
                        // The cached _Perito belongs to no live context, so the row is looked up
                        // here and changed in this context so that SubmitChanges persists it.
                        _Perito.Password = tbxPassword1.Password;
                        var perito = db.Peritos.First(p => p.IdPerito == _Perito.IdPerito);
                        perito.Password = _Perito.Password;
                        db.SubmitChanges();
                    }

                    MessageBox.Show("Se ha realizado el cambio de password.", "Cambio de password", MessageBoxButton.OK);
                    this.NavigationService.GoBack();
                }
                else
                    MessageBox.Show("El servidor ha rechazado el cambio de password. Compruebe que la password actual es correcta.", "Error en el cambio de Password", MessageBoxButton.OK);
            }
            else
                MessageBox.Show("No se ha podido realizar el cambio de password.", "Error", MessageBoxButton.OK);
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            #region Validación password modificada

            // The current password is checked locally against the cached value, so a wrong one
            // never reaches the server.
            if (tbxActualPassword.Password != _Perito.Password)
            {
                MessageBox.Show("La password actual proporcionada es incorrecta.", "Error", MessageBoxButton.OK);
                return;
            }

            // Empty or whitespace-only values are rejected, as is anything shorter than 4
            // characters: "abc" fails and "abcd" passes.
            if (String.IsNullOrWhiteSpace(tbxPassword1.Password) || tbxPassword1.Password.Length < 4)
            {
                MessageBox.Show("La password que se intenta establecer no cumple con los requerimientos mínimos de seguridad.", "Error", MessageBoxButton.OK);
                return;
            }

            if (tbxPassword1.Password != tbxPassword2.Password)
            {
                MessageBox.Show("La confirmación de la password no coincide con la contraseña que se intenta establecer.", "Error", MessageBoxButton.OK);
                return;
            }

            if (tbxActualPassword.Password == tbxPassword1.Password)
            {
                MessageBox.Show("La password que se intenta establecer es idéntica a la actual.", "Error", MessageBoxButton.OK);
                return;
            }

            // The cast turns the local entity into the service's type; the answer arrives in
            // CambioPassword_Completed.
            _ws.CambiarPasswordAsync((PeritoPhone)_Perito, tbxPassword1.Password);
            #endregion
        }

        /// <summary>
        /// Cancel only clears the three boxes and stays on the page.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            tbxActualPassword.Password = "";
            tbxPassword1.Password = "";
            tbxPassword2.Password = "";
        }

    }
}
