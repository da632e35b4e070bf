using UnityEngine;
using System;

/// <summary>
/// Job record for one async load or save. Which constructor is used decides which fields are
/// filled.
/// </summary>
public class FileDetails{
	
	
	/// <summary>
	/// for loading from android filesystem
	/// </summary>
	/// <param name="fileName">File name.</param>
	/// <param name="successDelegate">Success delegate.</param>
	/// <param name="otherData">Other data.</param>
	public FileDetails(string fileName, LocalStorageUtil.AsyncIOOperationCompleteDelegate successDelegate, object otherData)
	{
		// The load form leaves fileData null until SetLoadedData stores the bytes that were read.
		this.fileName = fileName;
		this.successDelegate = successDelegate;
		this.otherData = otherData;
	}
	
	/// <summary>
	/// for saving to android filesystem.
	/// </summary>
	/// <param name="fileName">File name.</param>
	/// <param name="fileData">File data.</param>
	/// <param name="successDelegate">Success delegate.</param>
	public FileDetails(string fileName, byte[] fileData, LocalStorageUtil.AsyncIOOperationCompleteDelegate successDelegate)
	{
		// The save form leaves otherData unset.
		this.fileName = fileName;
		this.fileData = fileData;
		this.successDelegate = successDelegate;
	}
	
	public string fileName
	{
		get;
		private set;
	}
	
	public byte[] fileData
	{
		get;
		set;
	}
	
	private object _objectToBeSaved;
	public object otherData
	{
		set
		{
			_objectToBeSaved = value;
		}
	}
	
	public LocalStorageUtil.AsyncIOOperationCompleteDelegate successDelegate
	{
		get;
		private set;
	}
	
	/// <summary>
	/// Neither constructor sets this, so it starts false.
	/// </summary>
	public bool isOperationComplete
	{
		get;
		set;
	}
	
	
	private bool _uncompress;
	
	public bool uncompress
	{
		get
		{
			return _uncompress;
		}
	}
	
	private Type _objectType;
	
	public Type objectType
	{
		get
		{
			return _objectType;
		}
	}
	
	
	private object _loadedObject;
	
	public object loadedObject
	{
		set
		{
			_loadedObject = value;
		}
	}
	
	public void SetLoadedData(byte[] data)
	{
		fileData = data;
	}
}
