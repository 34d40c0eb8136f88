namespace meldanix.models.test
{
    /// <summary>A row that shows a test by its name, which TestUtility may change to tell like-named tests apart.</summary>
    public interface ITestNameHolder
    {
        string TestName { get; set; }
    }
}
