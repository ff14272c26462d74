// TEMP until 001 is referenced: lets `using Com.Miralia.Sdk;` (GameShopPage.xaml.cs) resolve. Delete then.
namespace Com.Miralia.Sdk { }
