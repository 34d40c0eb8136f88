namespace appupdatercore.models
{
	/// <summary>One fixed-size piece of an update's patch file and the hex SHA-512 hash it must have.</summary>
	public class FileChunk
	{
		public FileChunk(string signature)
		{
			Signature = signature;
		}

		public string Signature { get; private set; }
		public bool Valid { get; set; }

		public override string ToString()
		{
			return Signature + (Valid ? " valid" : " invalid");
		}
	}
}
