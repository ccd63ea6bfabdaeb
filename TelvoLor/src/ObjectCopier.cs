using System;
using System.IO;
using System.Runtime.Serialization;

/// <summary>
/// Makes deep copies of serializable objects.
/// </summary>
public static class ObjectCopier
{
	/// <summary>
	/// Returns a deep copy of the given object.
	/// </summary>
	public static T Clone<T>(T source)
	{
		// Checked before null, so a null of a non-serializable type still throws.
		if (!typeof(T).IsSerializable)
		{
			throw new ArgumentException("The type must be serializable.", "source");
		}
		if (Object.ReferenceEquals(source, null))
		{
			return default(T);
		}

		DataContractSerializer serializer = new DataContractSerializer(typeof(T),
			new DataContractSerializerSettings { PreserveObjectReferences = true });
		Stream stream = new MemoryStream();
		using (stream)
		{
			serializer.WriteObject(stream, source);
			// Rewind so ReadObject starts at the data just written.
			stream.Seek(0, SeekOrigin.Begin);
			return (T)serializer.ReadObject(stream);
		}
	}
}
