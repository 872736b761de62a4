/*
 * Attached properties that let a PasswordBox take part in data binding through BoundPassword,
 * since its Password property cannot be bound directly. Setting BindPassword to true subscribes
 * HandlePasswordChanged, which copies each edit into BoundPassword while the UpdatingPassword flag
 * is raised. A change to BoundPassword from its binding is written into the box only when
 * BindPassword is true and that flag is not set. The flag, and the unsubscribe around that write,
 * keep the two directions from feeding each other.
 */
using System.Windows;
using System.Windows.Controls;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.XamlHelpers
{
    /// <summary>
    /// Passwordboxのヘルパクラス
    /// </summary>
    public static class PasswordBoxAssistant
    {
        #region BoundPassword
        public static readonly DependencyProperty BoundPassword =
            DependencyProperty.RegisterAttached("BoundPassword", typeof(string), typeof(PasswordBoxAssistant), new FrameworkPropertyMetadata(string.Empty, OnBoundPasswordChanged));

        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox box = d as PasswordBox;

            // Passwordboxが見つからない場合、このヘルパの処理を実施しない。
            if (box == null || !GetBindPassword(d))
            {
                return;
            }

            // パスワードが変更されていた場合、
            // バインドのハンドラをOFFにして処理を実施する。
            box.PasswordChanged -= HandlePasswordChanged;

            string newPassword = (string)e.NewValue;

            // Skipped when the change came from HandlePasswordChanged, so the box's own edit is
            // not written back over itself.
            if (!GetUpdatingPassword(box))
            {
                box.Password = newPassword;
            }

            box.PasswordChanged += HandlePasswordChanged;
        }

        #endregion

        #region BindPassword
        public static readonly DependencyProperty BindPassword =
            DependencyProperty.RegisterAttached("BindPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false, OnBindPasswordChanged));

        private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox box = dp as PasswordBox;

            // passwordboxが見つからなかったらやめる。
            if (box == null)
            {
                return;
            }

            bool wasBound = (bool)e.OldValue;
            bool needToBind = (bool)e.NewValue;

            // Removing on the old value and adding on the new keeps at most one handler attached,
            // and only while BindPassword is true.
            if (wasBound)
            {
                box.PasswordChanged -= HandlePasswordChanged;
            }

            if (needToBind)
            {
                box.PasswordChanged += HandlePasswordChanged;
            }
        }

        public static void SetBindPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(BindPassword, value);
        }
        public static bool GetBindPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(BindPassword);
        }
        #endregion

        #region Boundpassword

        public static string GetBoundPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(BoundPassword);
        }

        public static void SetBoundPassword(DependencyObject dp, string value)
        {
            dp.SetValue(BoundPassword, value);
        }
        #endregion

        #region UpdatingPassword
        /// <summary>
        /// Private flag, false by default, raised only while HandlePasswordChanged writes
        /// BoundPassword.
        /// </summary>
        private static readonly DependencyProperty UpdatingPassword =
            DependencyProperty.RegisterAttached("UpdatingPassword", typeof(bool), typeof(PasswordBoxAssistant));

        private static bool GetUpdatingPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(UpdatingPassword);
        }
        private static void SetUpdatingPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(UpdatingPassword, value);
        }
        #endregion

        #region Handler
        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox box = sender as PasswordBox;

            // The flag must be raised before SetBoundPassword, because that call runs
            // OnBoundPasswordChanged synchronously when the value changes, and lowered afterwards
            // so later binding updates reach the box again.
            SetUpdatingPassword(box, true);
            SetBoundPassword(box, box.Password);
            SetUpdatingPassword(box, false);
        }
        #endregion
    }
}
