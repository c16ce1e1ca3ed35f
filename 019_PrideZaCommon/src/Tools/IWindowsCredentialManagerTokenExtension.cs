namespace PrideZa.Common.Tools
{
    /// <summary>
    /// Extension of <see cref="IWindowsCredentialManager"/> with methods to store and load tokens.
    /// </summary>
    public static class IWindowsCredentialManagerTokenExtension
    {
        /// <summary>
        /// Loads token from the Windows Credential Manager.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to load (system identifier).</param>
        /// <returns>The token that was loaded.</returns>

        public static string LoadToken(
            this IWindowsCredentialManager windowsCredentialManager,
            string target
        )
        {
            // A missing credential gives null rather than an exception.
            WindowsCredentialManagerUserCredentials? userCredentials = windowsCredentialManager.LoadCredential(target);
            return userCredentials?.Password;
        }

        /// <summary>
        /// Saves token to the Windows Credential Manager.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to save (system identifier).</param>
        /// <param name="description">Plain text description of the credential.</param>
        /// <param name="tokenValue">Token that should be saved.</param>

        public static void SaveToken(
            this IWindowsCredentialManager windowsCredentialManager,
            string target,
            string description,
            string? dummyUsername,
            string? tokenValue
        )
        {
            // A null token passes null credentials to SaveCredential.
            windowsCredentialManager.SaveCredential(target, description,
                tokenValue == null ? null :
                    new WindowsCredentialManagerUserCredentials()
                    {
                        Username = dummyUsername,
                        Password = tokenValue,
                    }
            );
        }

        /// <summary>
        /// Loads token from the Windows Credential Manager stored as two halved credential.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to save (system identifier).</param>
        /// <returns>credential stored as a two halved credentials.</returns>

        public static WindowsCredentialManagerUserCredentials? LoadHalvedCredential(
            this IWindowsCredentialManager windowsCredentialManager,
            string target
        )
        {
            // Parts are stored under the target name with "1" and "2" appended.
            WindowsCredentialManagerUserCredentials? creds1 = windowsCredentialManager.LoadCredential(target + "1");
            WindowsCredentialManagerUserCredentials? creds2 = windowsCredentialManager.LoadCredential(target + "2");
            // Both parts must exist and share a username. Otherwise the result is null, even when
            // one part is present.
            if(creds1 != null && creds2 != null && creds1.Username == creds2.Username)
            {
                return new()
                {
                    Username = creds1.Username,
                    Password = creds1.Password + creds2.Password
                };
            }
            return null;
        }

        /// <summary>
        /// Loads token from the Windows Credential Manager stored as three halved credential.
        /// This is a workaround as above <see cref="LoadHalvedCredential(IWindowsCredentialManager, string)"/> method
        /// will not save multiline values, therefore the credential is stored in three parts.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to save (system identifier).</param>
        /// <returns>credential stored as a three halved credentials.</returns>

        public static WindowsCredentialManagerUserCredentials? LoadThirdedCredential(
            this IWindowsCredentialManager windowsCredentialManager,
            string target
        )
        {
            // Parts are stored under the target name with "1", "2" and "3" appended.
            WindowsCredentialManagerUserCredentials? creds1 = windowsCredentialManager.LoadCredential(target + "1");
            WindowsCredentialManagerUserCredentials? creds2 = windowsCredentialManager.LoadCredential(target + "2");
            WindowsCredentialManagerUserCredentials? creds3 = windowsCredentialManager.LoadCredential(target + "3");
            // All three parts must exist and share one username, or the result is null.
            if (creds1 != null && creds2 != null && creds3 != null && creds1.Username == creds2.Username && creds2.Username == creds3.Username)
            {
                return new()
                {
                    Username = creds1.Username,
                    Password = creds1.Password + creds2.Password + creds3.Password
                };
            }
            return null;
        }

        /// <summary>
        /// Saves token in the Windows Credential Manager as tow halved credentials.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to save (system identifier).</param>
        /// <param name="description">Description of the credential.</param>
        /// <param name="userCredentials">The credentials to use.</param>

        public static void SaveHalvedCredential(
            this IWindowsCredentialManager windowsCredentialManager,
            string target,
            string description,
            WindowsCredentialManagerUserCredentials? userCredentials
        )
        {
            if (userCredentials != null)
            {
                // For an odd length, the second half gets the extra character. Example: length 7
                // gives parts of 3 and 4.
                int splitIndex = userCredentials.Password.Length / 2;
                var firstPart = userCredentials.Password.Substring(0, splitIndex);
                var secondPart = userCredentials.Password.Substring(splitIndex);
                windowsCredentialManager.SaveCredential(target + "1", description, 
                    new()
                    {
                        Username = userCredentials.Username,
                        Password = firstPart
                    }
                );
                windowsCredentialManager.SaveCredential(target + "2", description,
                    new()
                    {
                        Username = userCredentials.Username,
                        Password = secondPart
                    }
                );
            }
            else
            {
                // Both part slots are passed null, so a shorter stored value leaves no stale parts
                // behind.
                windowsCredentialManager.SaveCredential(target + "1", description, null);
                windowsCredentialManager.SaveCredential(target + "2", description, null);
            }
        }

        /// <summary>
        /// Saves token in the Windows Credential Manager as three halved credentials.
        /// This method is a workaround as above <see cref="SaveHalvedCredential(IWindowsCredentialManager, string, string, WindowsCredentialManagerUserCredentials)"/>
        /// won't save multiline text, therefore it is split to 3 parts.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to save (system identifier).</param>
        /// <param name="description">Description of the credential.</param>
        /// <param name="userCredentials">The credentials to use.</param>

        public static void SaveThirdedCredential(
            this IWindowsCredentialManager windowsCredentialManager,
            string target,
            string description,
            WindowsCredentialManagerUserCredentials? userCredentials
        )
        {
            if (userCredentials != null)
            {
                // The first two parts get length / 3 characters each, and the third gets the rest.
                // Example: length 10 gives 3, 3 and 4.
                int splitIndex = userCredentials.Password.Length / 3;
                var firstPart = userCredentials.Password.Substring(0, splitIndex);
                var secondPart = userCredentials.Password.Substring(splitIndex, splitIndex);
                var thirdPart = userCredentials.Password.Substring(splitIndex * 2);
                windowsCredentialManager.SaveCredential(target + "1", description,
                    new()
                    {
                        Username = userCredentials.Username,
                        Password = firstPart
                    }
                );
                windowsCredentialManager.SaveCredential(target + "2", description,
                    new()
                    {
                        Username = userCredentials.Username,
                        Password = secondPart
                    }
                );
                windowsCredentialManager.SaveCredential(target + "3", description,
                    new()
                    {
                        Username = userCredentials.Username,
                        Password = thirdPart
                    }
                );
            }
            else
            {
                // All three part slots are passed null.
                windowsCredentialManager.SaveCredential(target + "1", description, null);
                windowsCredentialManager.SaveCredential(target + "2", description, null);
                windowsCredentialManager.SaveCredential(target + "3", description, null);
            }
        }

        /// <summary>
        /// Loads token from the Windows Credential Manager stored as a two halved credential.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to save (system identifier).</param>
        /// <returns>token stored as a two halved credentials.</returns>

        public static string? LoadHalvedToken(
            this IWindowsCredentialManager windowsCredentialManager,
            string target
        )
        {
            var credentials = LoadHalvedCredential(windowsCredentialManager, target);
            return credentials?.Password;
        }

        /// <summary>
        /// Saves token in the Windows Credential Manager as tow halved credentials.
        /// </summary>
        /// <param name="windowsCredentialManager">The <see cref="IWindowsCredentialManager"/> instance.</param>
        /// <param name="target">Name of the credential to save (system identifier)</param>
        /// <param name="description">Description of the credential</param>
        /// <param name="dummyUsername">The username that should be used.</param>
        /// <param name="tokenValue">The token that should be stored</param>

        public static void SaveHalvedToken(
            this IWindowsCredentialManager windowsCredentialManager,
            string target,
            string description,
            string? dummyUsername,
            string? tokenValue
        )
        {
            if(tokenValue != null)
            {
                // A null token goes down the null path and clears both halves.
                SaveHalvedCredential(windowsCredentialManager, target, description, new()
                {
                    Username = dummyUsername,
                    Password = tokenValue
                });
            }
            else
            {
                SaveHalvedCredential(windowsCredentialManager, target, description, null);
            }
        }
    }

    /// <summary>
    /// Represents user credentials stored in the Windows Credential Manager.
    /// </summary>
    public class WindowsCredentialManagerUserCredentials
    {
        /// <summary>
        /// Username of the credential.
        /// </summary>
        public string? Username { get; set; }
        /// <summary>
        /// Password of the credentials.
        /// </summary>
        public string? Password { get; set; }
    }
}
