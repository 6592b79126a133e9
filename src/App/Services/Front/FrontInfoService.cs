/*
 * Reads terminal details from front_info.xml in the Braleria.System plugin folder and caches them
 * in the shared cache for thirty minutes.
 */
using System;
using System.IO;
using App.Extensions;
using App.Interfaces;
using App.Models;
using LazyCache;

namespace App.Services.Front
{
    public class FrontInfoService: IFrontInfoService
    {
        private readonly IFrontPathService _frontPathService;
        private readonly IAppCache _appCache;
        
        public FrontInfoService(IFrontPathService frontPathService, IAppCache appCache)
        {
            _frontPathService = frontPathService;
            _appCache = appCache;
        }
        
        private string FrontInfoFilePath => _frontPathService.SearchPluginConfigsFolder() is string pluginConfigsFolder
            ? Path.Combine(pluginConfigsFolder, "Braleria.System", "front_info.xml")
            : null;
        public FrontInfo GetFrontInfo()
        {
            // The existence check runs on every call, outside the cache, so a deleted file gives
            // null at once. While the file exists, edits show only after the cached entry expires.
            if (File.Exists(FrontInfoFilePath))
            {
                return _appCache.GetOrAdd(nameof(GetFrontInfo), entry =>
                {
                    var frontInfoXmlStr = File.ReadAllText(FrontInfoFilePath);
                    // Malformed XML throws here, and the exception reaches the caller.
                    var frontInfo =  frontInfoXmlStr.FromXml<FrontInfo>();
                    entry.AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(30);
                    return frontInfo;
                });
            }

            return null;
        }
    }
}
