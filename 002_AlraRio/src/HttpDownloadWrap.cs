/*
 * Exposes one shared HTTP file-download task to Lua through static members, and keeps at most one
 * task at a time. InitTask creates the task and hooks its finish and cancel events, so the wrapper
 * drops the task when it ends. Files, callbacks and settings are then added before Run, and
 * progress is read from the same task. Most members use the task directly, so they need InitTask
 * first and no finish or cancel since then. IsInit, IsRunning, Cancel and ErrorList also work when
 * there is no task.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using AlraRio;
using AlraRio.LuaType;
using SLua;
 [CustomLuaClass]

public class HttpDownloadWrap
{
	static private AlraRio.HttpDownloadFilesTask _Task = null;
	/// <summary>
	/// Holds the error list of the last finished or cancelled task, so ErrorList still answers
	/// after the task is dropped; InitTask resets it.
	/// </summary>
	static private StringList _LastErrorList = null;

	public HttpDownloadWrap()
	{
	}
	
	static private void HttpTaskCompleted(object sender)
	{
		_LastErrorList = _Task.ErrorList;
		_Task = null;
	}
    
	static public bool InitTask()
	{
		// Returns false while a task exists, so a second InitTask neither replaces nor resets the
		// current one.
		if (_Task != null) return false;
		_Task = new HttpDownloadFilesTask();
		_LastErrorList = null;
		// Both finish and cancel clear _Task. Handlers added later through the Add...Event methods
		// attach to this task only, so they must be added again after the next InitTask.
		_Task.FinishedEvent += HttpTaskCompleted;
		_Task.CancelEvent += HttpTaskCompleted;
		return true;
	}
	
	static public HttpDownloadFilesTask GetTask()
	{
		return _Task;
	}
	
	static public bool IsInit()
	{
		return _Task != null;
	}
	
	static public bool IsRunning()
	{
		return _Task == null ? false : _Task.Running;
	}
	
	static public float DownloadSpeed()
	{
		return _Task.Speed;
	}
	
	static public float AverageDownloadSpeed
	{
		get
		{
			// Downloaded bytes divided by 1024 and rounded to one decimal, e.g. 1536 bytes gives
			// 1.5.
			return (float)Math.Round((float)DownloadSize / 1024f, 1);
		}
	}
	
	static public ulong TotalFileSize
	{
		get
		{
			return _Task.TotalFileSize;
		}
	}
	
	static public ulong DownloadSize
	{
		get
		{
			return _Task.ProcessbytesExact;
		}
	}
	
	static public uint TotalFileCount
	{
		get
		{
			return _Task.TotalFileCount;
		}
	}	
	
	
	static public uint DownloadFileCount
	{
		get
		{
			return _Task.ProcessFileCount;
		}
	}
	
	static public int MaxLoadingSession
	{
		get
		{
			return _Task.MaxLoadingSession;
		}
		set
		{
			_Task.MaxLoadingSession = value;
		}
	}
	
	static public StringList ErrorList
	{
		get
		{
			return _Task == null ? _LastErrorList : _Task.ErrorList;
		}
	}
	
	static public void AddFileInfo(LuaTable map)
	{
		// Each key is cast to string, and only names that AssetManager.NeedDownload accepts are
		// queued. A value that is not a string becomes "unity3d", e.g. {name = 1} queues name as
		// "unity3d".
		foreach (var kv in map)
		{
			var name = (string)kv.key;
			if (AssetManager.NeedDownload(name))
			{
				var type = kv.value;
				if (type == null || type.GetType() != typeof(string)) type = "unity3d";
				var info = AssetCache.GetAssetInfo(name);
				_Task.AddFileInfo(name, info, (string)type);
			}
		}
	}

    [DoNotToLua]
    static public void AddFileInfo(Dictionary<string, string> map)
    {
        foreach (var item in map)
        {
            var name = item.Key;
            if (AssetManager.NeedDownload(name))
            {
                var type = item.Value;
                if (type == null || type.GetType() != typeof(string)) type = "unity3d";
                var info = AssetCache.GetAssetInfo(name);
                _Task.AddFileInfo(name, info, (string)type);
            }
        }
    }
    
	static public void Run()
	{
		_Task.Run();
	}
	
	static public void Cancel()
	{
		if (_Task == null) return;
		_Task.RequiredCancel();
	}
	
	static public void Pause()
	{
		_Task.Pause();
	}
	
	static public void Continue()
	{
		_Task.Continue();
	}
	
	static public void AddFinishedEvent(LuaFunction func)
	{
		if (func == null) return;
		_Task.FinishedEvent += delegate(object sender)
		{
			func.call();
		};
	}
	
	static public void AddFinishedItemEvent(LuaFunction func)
	{
		if (func == null) return;
		_Task.FinishedItemEvent += delegate(object sender)
		{
			func.call(((HttpDownloadTask)sender).AssetName);
		};
	}
	
	static public void AddProcessEvent(LuaFunction func)
	{
		if (func == null) return;
		_Task.ProcessEvent += delegate(object sender)
		{
			// Reads _Task when the event fires and passes done bytes, total bytes and speed, in
			// that order.
			func.call(_Task.ProcessbytesExact, _Task.TotalFileSize, _Task.Speed);
		};
	}
	
	static public void AddDownloadErrorEvent(LuaFunction func)
	{
		if (func == null) return;
		_Task.DownItemErrorEvent += delegate(object sender)
		{
			func.call(((HttpDownloadTask)sender).AssetName);
		};
	}
	
	static public void AddCancelEvent(LuaFunction func)
	{
		if (func == null) return;
		_Task.CancelEvent += delegate(object sender)
		{
			func.call();
		};
	}
}
