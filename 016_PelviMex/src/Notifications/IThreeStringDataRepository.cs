/*
 * Declares records of three strings (id, key, value) and a repository that reads a value by id and
 * key, adds or updates records, and deletes by id and key.
 */
namespace PelviMex.Notifications
{
    public interface IThreeStringDataRecord
    {
        string Id { get; set; }
        string Key { get; set; }
        string Value { get; set; }
    }

    public interface IThreeStringDataRepository
    {
        string GetValueByIdAndKey( string id, string key );
        void   AddOrUpdateRecord( IThreeStringDataRecord record );
        void   DeleteRecord( string id, string key );
    }
}
