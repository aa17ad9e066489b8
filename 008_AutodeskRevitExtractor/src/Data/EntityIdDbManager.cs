using RVT2LMV;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.RevitExtractor.Data
{
	/// <summary>
	/// Define an entity ID DB manager.
	/// </summary>
	internal class EntityIdDbManager : IDbManagerBase
	{
		private readonly IDictionary<string, long> _entityIds = new Dictionary<string, long>();

		private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(EntityIdDbManager));

		/// <summary>
		/// To construct thuis manager with objs_id.json.gz.
		/// </summary>
		/// <param name="objIdsGzFile">The path of objs_id.json.gz</param>
		public EntityIdDbManager(string objIdsGzFile)
		{
			if (File.Exists(objIdsGzFile))
            {
				try
				{
					using (var fs = new FileStream(objIdsGzFile, FileMode.Open, FileAccess.Read))
					using (var gzip = new GZipStream(fs, CompressionMode.Decompress))
					using (var sr = new StreamReader(gzip, Encoding.UTF8))
					using (var reader = new JsonTextReader(sr))
					{
						// Each entry's position in the array becomes its entity ID, counting from
						// 0.
						var tokens = JToken.ReadFrom(reader).ToArray();
						for (long i = 0; i < tokens.Length; i++)
						{
							var id = tokens[i].ToString();
							// If an ID appears more than once, the later position overwrites the
							// earlier one.
							_entityIds[id] = i;
						}
					}
				}
				catch (Exception ex)
				{
					// A missing or unreadable file leaves the map empty or partly filled; this is
					// logged but not thrown, so later lookups return InvalidEntityId.
					Log.Error(ex.Message, ex);
				}
			}
			else { 
				Log.Error(objIdsGzFile + " does not exist!");
			}
		}

		/// <summary>
		/// Find the entity of the provided elementID in the ntity ID DB
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public long FindEntityId(string key)
		{
			// Unknown keys give IDbManagerBase.InvalidEntityId rather than an exception.
			if (!_entityIds.ContainsKey(key))
				return IDbManagerBase.InvalidEntityId;

			return _entityIds[key];
		}
	}
}
