namespace EasyTaskControl.NewVersionCheckerService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CheckNewVersionCompletedEventHandler(object sender, CheckNewVersionCompletedEventArgs e);
}
