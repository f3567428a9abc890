namespace Accounts
{
    struct Credential
    {
        public string Login;
        public string Password;
    }
}
