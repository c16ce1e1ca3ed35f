using System;
using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models;

namespace Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW
{
    public class LoginResponseEventArgs : EventArgs
    {
        public LoginResponseEventArgs(LoginResponse loginResponse)
        {
            this.loginResponse = loginResponse;
        }

        public LoginResponse loginResponse { get; }
    }

    public delegate void LoginResponseRecievedHandler(object source, LoginResponseEventArgs e);
}
