/*
 * Downloads a build's patch file in fixed-size chunks, up to five at a time, into one shared file
 * in the download folder. The file is opened without truncation and each chunk is checked against
 * its signature first, so chunks already on disk are kept and only the others are fetched. Worker
 * threads write through the same FileStream under _fileLock and signal a per-chunk event when
 * done, while Download waits on those events to cap concurrency. After all fetches end, chunks not
 * yet valid are hashed again, and the result is true only if every chunk passes. Progress is
 * raised from the worker threads after each write.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using appupdatercommon.utilities;
using appupdatercore.models;
using appupdatercore.utility;
using System.IO;

namespace appupdatercore.managers
{
	class ChunkedFileDownloader
	{
		/// <summary>
		/// Per-chunk work item: Event is signalled when its download ends, and Position is the
		/// chunk's byte offset in the file.
		/// </summary>
		private class ChunkObject
		{
			public AutoResetEvent Event { get; set; }
			public string Url { get; set; }
			public int Index { get; set; }
			public long Position { get; set; }
			public FileStream File { get; set; }
			/// <summary>
			/// Bytes written so far for this chunk, read under _fileLock by UpdateProgress.
			/// </summary>
			public int Downloaded { get; set; }
		}

		private const int MAX_CONCURRENT_DOWNLOADS = 5;
		private BuildIdentifier _build;
		private string _filename;
		private bool _noCache;
		private IWebProxy _proxy;
		/// <summary>
		/// Guards the shared file position, each Seek-then-Write or Seek-then-Read pair, and the
		/// chunk list.
		/// </summary>
		private readonly object _fileLock;
		private List<ChunkObject> _allChunks;

		public event DownloadStatusEventHandler Progress;

		public ChunkedFileDownloader(BuildIdentifier build, IWebProxy proxy)
		{
			_build = build;
			_filename = BuildUpdateManager.GetRootDownloadFolder() + _build.UpdateRecord.PatchFilename;
			_proxy = proxy;
			_fileLock = new object();

			{
				bool noCache;
				bool noCacheSpecified = bool.TryParse(P5IManager.Instance.Value("largefile.webclient.use.nocache.header"), out noCache);
				// The no-cache header is used unless the setting parses as a boolean: "false"
				// turns it off, while a missing or unparsable value leaves it on.
				_noCache = !noCacheSpecified || (noCacheSpecified && noCache);
			}

			Logger.Instance.Info("ChunkedFileDownloader: build(" + _build.ID + ") filename(" + _filename + ")");
		}

		private void UpdateProgress()
		{
			DownloadStatusEventHandler progress = Progress;

			if (progress == null)
			{
				return;
			}

			DownloadStatusInfo statusInfo = new DownloadStatusInfo(_build);
			// Example: 3 chunks of 1,000,000 bytes give a total of 3,000,000.
			statusInfo.TotalBytesToDownload = (long)_build.UpdateRecord.Chunks.Length * _build.UpdateRecord.ChunkSize;
			statusInfo.TotalBytesDownloaded = 0;

			lock (_fileLock)
			{
				if (_allChunks == null)
				{
					return;
				}

				foreach (ChunkObject chunk in _allChunks)
				{
					// A valid chunk counts as a full ChunkSize; any other chunk counts only the
					// bytes written so far.
					if (_build.UpdateRecord.Chunks[chunk.Index].Valid) //_build.UpdateRecord.ChunkSize will be the downloaded amount if this has succeeded
					{
						statusInfo.TotalBytesDownloaded += _build.UpdateRecord.ChunkSize;
					}
					else
					{
						statusInfo.TotalBytesDownloaded += chunk.Downloaded;
					}
				}
			}

			progress(statusInfo);
		}

		/// <summary>
		/// Marks each chunk's Valid flag, then requires every chunk to pass and the file length to
		/// equal FileSize.
		/// </summary>
		public static bool Validate(BuildIdentifier build, FileStream lockedFile, object locker)
		{
			try
			{
				if (build == null)
				{
					return false;
				}

				if (lockedFile == null)
				{
					return false;
				}

				for (int i = 0; i < build.UpdateRecord.Chunks.Length; i++)
				{
					FileChunk chunk = build.UpdateRecord.Chunks[i];
					chunk.Valid = ValidateChunk(build, lockedFile, locker, i);
				}

				for (int i = 0; i < build.UpdateRecord.Chunks.Length; i++)
				{
					FileChunk chunk = build.UpdateRecord.Chunks[i];
					if (!chunk.Valid)
					{
						return false;
					}
				}

				if (lockedFile.Length != build.UpdateRecord.FileSize)
				{
					return false;
				}

				return true;
			}
			catch (Exception exception)
			{
				Logger.Instance.Error("ChunkedFileDownloader.Validate failed on build(" + build.ID + ") " + exception.Message + exception.StackTrace);
				return false;
			}
		}

		private static bool ValidateChunk(BuildIdentifier build, FileStream file, object locker, int iChunk)
		{
			if (build == null)
			{
				return false;
			}

			if (file == null)
			{
				return false;
			}

			if (iChunk < 0 || iChunk >= build.UpdateRecord.Chunks.Length)
			{
				return false;
			}

			// Reads at most ChunkSize bytes; the last chunk may be shorter, and the buffer is
			// trimmed so that only the bytes read are hashed.
			byte[] chunk = new byte[build.UpdateRecord.ChunkSize];

			long position = GetChunkPosition(build, iChunk);

			int read;
			lock (locker)
			{
				file.Seek(position, SeekOrigin.Begin);
				read = file.Read(chunk, 0, chunk.Length);
			}

			if (read <= 0)
			{
				return false;
			}

			if (read != chunk.Length)
			{
				byte[] shortened = new byte[read];
				Array.Copy(chunk, shortened, read);
				chunk = shortened;
			}

			return SignatureUtility.ValidateFileHash(chunk, build.UpdateRecord.Chunks[iChunk].Signature);
		}

		private static long GetChunkPosition(BuildIdentifier build, int iChunk)
		{
			// The long cast keeps large offsets from overflowing: chunk 2 with a 1,048,576-byte
			// size starts at 2,097,152.
			return (long)iChunk * build.UpdateRecord.ChunkSize;
		}

		public bool Download()
		{
			try
			{
				// OpenOrCreate keeps existing bytes so earlier chunks can be reused;
				// FileShare.Read lets others read but not write while downloading.
				using (FileStream file = new FileStream(_filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
				{
					if (FileSystemHelper.IsSymLink(new FileInfo(_filename)))
					{
						Logger.Instance.Error("ChunkedFileDownloader is refusing to download into the file(" + (_filename ?? "<null>") + ") since it contains a reparse point (probable symlink)");
						return false;
					}

					// Sizing the file up front gives every chunk's offset a place before any
					// thread writes to it.
					file.SetLength(_build.UpdateRecord.FileSize);

					_allChunks = new List<ChunkObject>();
					for (int i = 0; i < _build.UpdateRecord.Chunks.Length; i++)
					{
						// Hashes the data already on disk; a chunk that matches its signature gets
						// Downloaded set to the full size and is not queued.
						_build.UpdateRecord.Chunks[i].Valid = ValidateChunk(_build, file, _fileLock, i);
						ChunkObject chunk = new ChunkObject
													{
														Event = new AutoResetEvent(false),
														Url = _build.UpdateRecord.GetChunkUrl(i),
														Position = GetChunkPosition(_build, i),
														Index = i,
														File = file,
														Downloaded = _build.UpdateRecord.Chunks[i].Valid ? _build.UpdateRecord.ChunkSize : 0,
													};

						lock (_fileLock)
						{
							_allChunks.Add(chunk);
						}
					}

					List<ChunkObject> activeChunks = new List<ChunkObject>(); 
					{
						for (int i = 0; i < _allChunks.Count; i++)
						{
							ChunkObject chunk = _allChunks[i];

							FileChunk fileChunk = _build.UpdateRecord.Chunks[chunk.Index];
							if (fileChunk.Valid)
							{
								continue;
							}

							// With five downloads in flight, WaitAny blocks until one signals; its
							// AutoResetEvent resets, and the chunk leaves the active list.
							if (activeChunks.Count >= MAX_CONCURRENT_DOWNLOADS)
							{
								int index = WaitHandle.WaitAny(GetWaitHandleArray(activeChunks));
								// WaitAny reports an abandoned mutex as its index plus 128, so the
								// value is brought back into range.
								if (index >= 128)
								{
									index -= 128;
								}
								activeChunks.RemoveAt(index);
							}
							activeChunks.Add(chunk);

							ThreadPool.QueueUserWorkItem(DownloadChunk, chunk);
						}

						{
							// Waits for the last batch of downloads; the chunks removed earlier
							// have already signalled.
							WaitHandle[] waitHandles = GetWaitHandleArray(activeChunks);
							if (waitHandles != null && waitHandles.Length > 0)
							{
								WaitHandle.WaitAll(waitHandles);
							}
							// Every chunk's event is closed, including those of chunks that were
							// never queued.
							foreach (ChunkObject activeChunk in _allChunks)
							{
								activeChunk.Event.Close();
							}

							{
								// DownloadChunk never sets Valid, so each chunk fetched in this
								// run is hashed here.
								bool isAllValid = true;
								for (int i = 0; i < _build.UpdateRecord.Chunks.Length; i++)
								{
									FileChunk chunk = _build.UpdateRecord.Chunks[i];
									if (!chunk.Valid)
									{
										chunk.Valid = ValidateChunk(_build, file, _fileLock, i);
										if (!chunk.Valid)
										{
											isAllValid = false;
										}
									}
								}
								return isAllValid;
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logger.Instance.Error("ChunkedFileDownloader failed to download the file(" + (_filename ?? "<null>") + ") " + exception.Message + exception.StackTrace);
				return false;
			}
		}

		private static WaitHandle[] GetWaitHandleArray(List<ChunkObject> chunks)
		{
            WaitHandle[] handles = new WaitHandle[chunks.Count];
			for (int i = 0; i < chunks.Count; i++)
			{
				handles[i] = chunks[i].Event;
			}
			return handles;
		}

		private void DownloadChunk(object state)
		{
			ChunkObject chunk = state as ChunkObject;

			if (chunk == null)
			{
				return;
			}

			try
			{
				WebRequest request = WebRequest.Create(chunk.Url);
				request.Credentials = new NetworkCredential("anonymous", "");

				// Both the header and the Reload cache policy are set so intermediate and local
				// caches are bypassed.
				if (_noCache)
				{
					request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
					request.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.Reload);
				}

				request.Proxy = _proxy ?? WebRequest.DefaultWebProxy;

				using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
				{
					using (Stream responseStream = response.GetResponseStream() )
					{
						byte[] buffer = new byte[4096];
						
						lock (_fileLock)
						{
							// Starts the count at zero, so writes begin at the chunk's offset.
							chunk.Downloaded = 0;
						}

						while (true)
						{
							int read = responseStream.Read(buffer, 0, buffer.Length);
							if (read <= 0)
							{
								break;
							}
							
							lock (_fileLock)
							{
								// Seek and Write must run as one step under the lock, because all
								// threads share a single file position.
								chunk.File.Seek(chunk.Position + chunk.Downloaded, SeekOrigin.Begin);
								chunk.File.Write(buffer, 0, read);
								chunk.Downloaded += read;
							}

							this.UpdateProgress();
						}
						responseStream.Close();
						// Size mismatches are only logged; whether the chunk is kept depends on
						// the later hash check.
						if (chunk.Downloaded > _build.UpdateRecord.ChunkSize)
						{
							Logger.Instance.Error("ChunkedFileDownloader.DownloadChunk overwrote chunk(" + chunk.Index + ") boundary with " + chunk.Downloaded +
													" bytes when chunk size is " + _build.UpdateRecord.ChunkSize + " bytes");
						}
						// The last chunk is exempt because it may be shorter than ChunkSize.
						if (chunk.Downloaded < _build.UpdateRecord.ChunkSize && chunk.Index != (_build.UpdateRecord.Chunks.Length - 1))
						{
							Logger.Instance.Error("ChunkedFileDownloader.DownloadChunk underwrote chunk(" + chunk.Index + ") boundary with " + chunk.Downloaded +
													" bytes when chunk size is " + _build.UpdateRecord.ChunkSize + " bytes");
						}
					}
				}
			}
			catch (Exception exception)
			{
				Logger.Instance.Error("ChunkedFileDownloader.DownloadChunk failed to download chunk(" + chunk.Index + ") " + exception.Message + exception.StackTrace);
			}
			finally
			{
				// Signalled even after a failure, so the waits in Download cannot hang on a failed
				// chunk.
				chunk.Event.Set();
			}
		}
	}
}
