/*
 * Saves and loads caller-defined binary data, handing a BinaryReader or BinaryWriter to a delegate
 * that reads or writes the fields. The Res pair writes raw bytes under the Resources folder and
 * reads them through ResUtil.LoadTextAsset. The other pair stores the bytes as one Base64,
 * length-prefixed string under Application.persistentDataPath, which ReadFile decodes before
 * calling the delegate.
 */
using UnityEngine;
using System.IO;

public class GarderioUtil
{


	/// <summary>
	/// Must read fields in the same order the matching writer delegate wrote them.
	/// </summary>
	public delegate void ReadDataDelegate(BinaryReader br);

	public delegate void WriteDataDelegate(BinaryWriter bw);

	public static bool ReadResFile(string _filename, ReadDataDelegate _readData)
	{
		if(0 >= _filename.Length)
		{
			Debug.LogError("CFileSystem::ReadResFile()[ _filename error length ]");
			return false;
		}
		
		// Any exception from loading or from _readData is logged and turned into false, while a
		// missing asset returns false without a log.
		try
		{
			TextAsset ta = ResUtil.LoadTextAsset(_filename);
			if( null == ta )
			{
				return false;
			}
			MemoryStream memStream = new MemoryStream(ta.bytes);
			BinaryReader br = new BinaryReader(memStream);
			_readData(br);
			br.Close();
			memStream.Close();
			
		}catch(System.Exception ex)
		{
			Debug.LogError("FileSystemUtil::ReadResFile() : ]" + _filename + "[" + ex.ToString());
			return false;
		}
		return true;
	}

	public static bool WriteResFile(string _filename, WriteDataDelegate _writeData)
	{
		if(null == _writeData)
		{
			return false;
		}
		// FileMode.Create below truncates an existing file, so saving "Level1" replaces
		// Resources/Level1.bytes.
		string fileName = string.Format("{0}/Resources/{1}.bytes", Application.dataPath, _filename);
		FileStream fileStream = new FileStream(fileName, System.IO.FileMode.Create, FileAccess.ReadWrite);
		
		MemoryStream memStream = new MemoryStream();
		BinaryWriter bw = new BinaryWriter(memStream);
		_writeData(bw);
		bw.Close();
		byte[] data = memStream.ToArray();
		memStream.Close();
		
		bw = new BinaryWriter(fileStream);
		// Write(byte[]) adds no length prefix, so the file holds exactly the delegate's bytes.
		bw.Write(data);
		bw.Close();
		fileStream.Close();
		
		return true;
	}

	public static bool ReadFile(string _filename, ReadDataDelegate _readData)
	{
		string fileName = string.Format("{0}/{1}.bytes", Application.persistentDataPath, _filename);
		if(!File.Exists(fileName))
		{
			Debug.LogWarning("BinaryUtil::ReadFile()[ no Exists path :" + fileName);
			return false;
		}
		using FileStream fileStream = new FileStream(fileName, System.IO.FileMode.Open, FileAccess.ReadWrite);
		
		BinaryReader br = new BinaryReader(fileStream);
		// ReadString expects the length prefix that Write(string) in WriteFile produced.
		string content = br.ReadString();
		byte[] data = System.Convert.FromBase64String(content);
		br.Close();
		fileStream.Close();
		
		MemoryStream memStream = new MemoryStream(data);
		br = new BinaryReader(memStream);
		_readData(br);
		br.Close();
		memStream.Close();
		
		return true;
	}

	public static bool WriteFile(string _filename, WriteDataDelegate _writeData)
	{
		if(null == _writeData)
		{
			return false;
		}
		string fileName = string.Format("{0}/{1}.bytes", Application.persistentDataPath, _filename);
		FileStream fileStream = new FileStream(fileName, System.IO.FileMode.Create, FileAccess.ReadWrite);
		
		MemoryStream memStream = new MemoryStream();
		BinaryWriter bw = new BinaryWriter(memStream);
		_writeData(bw);
		bw.Close();
		byte[] data = memStream.ToArray();
		memStream.Close();
		
		bw = new BinaryWriter(fileStream);
		// For example, 3 bytes become a 4-character Base64 string, written after a 1-byte length
		// prefix.
		string content = System.Convert.ToBase64String(data);
		bw.Write(content);
		bw.Close();
		fileStream.Close();
		
		return true;
	}

}
