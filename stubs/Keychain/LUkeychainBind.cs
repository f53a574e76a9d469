// Stand-in for the keychain plug-in (LUkeychainBind): keeps its strings in a JSON file in the folder given to reset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public class LUkeychainBind
{
    const string FileName = "keychain.json";
    Dictionary<string, string> data_ = new Dictionary<string, string>();
    string path_;

    // Set when the store's file could not be read or written.
    public bool HasStorageAccessError { get; private set; }

    // Opens the store kept in the folder; with no folder the strings live in memory only.
    public void reset(string dir)
    {
        data_ = new Dictionary<string, string>();
        HasStorageAccessError = false;
        path_ = string.IsNullOrEmpty(dir) ? null : Path.Combine(dir, FileName);
        if (path_ == null || !File.Exists(path_)) return;
        try
        {
            data_ = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path_)) ?? new Dictionary<string, string>();
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
        {
            HasStorageAccessError = true;
        }
    }

    // An empty string when the key was never set.
    public string getStringData(string key)
    {
        string value;
        return data_.TryGetValue(key, out value) && value != null ? value : string.Empty;
    }

    public void setStringData(string key, string value)
    {
        data_[key] = value;
        if (path_ == null) return;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path_));
            File.WriteAllText(path_, JsonSerializer.Serialize(data_));
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            HasStorageAccessError = true;
        }
    }
}
