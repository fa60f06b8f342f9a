/*
 * Unit tests, run with xUnit, for the library's callback helpers, JSON contract types and small
 * utilities. Each Fact builds its inputs, runs the library code and compares the result, or its
 * JSON, with exact strings and numbers. Renaming a JSON key, reordering properties or changing a
 * default therefore breaks these tests. The image test writes and deletes a temporary file; the
 * other tests use no files.
 */
using System;
using System.Drawing;
using System.IO;
using Ixnevia.ODK.Common.Attributes;
using Ixnevia.ODK.Common.DynamicApis.Logitech;
using Ixnevia.ODK.Common.ODKv2API;
using Ixnevia.ODK.Common.Utils;
using IxneVia.BL.Interfaces.ODKv2;
using IxneVia.Client.CommonUtils.IxneviaAPI.DTOs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ODKv2API;
using ODKv2API.Internal;
using Xunit;

#pragma warning disable CS0618 // the obsolete result classes are still part of the contract

namespace Ixnevia.ODK.Tests
{
    /// <summary>
    /// Checks that a descriptor only accepts values of its own type and how error and success
    /// results serialize.
    /// </summary>
    public class CallbackTests
    {
        /// <summary>
        /// Overrides Invoke(T) to store the value in Result instead of calling a script, so the
        /// tests can read back what was delivered.
        /// </summary>
        private class Descriptor<T> : JSFunctionDescriptor<T>
        {
            public Descriptor() : base(7)
            {
            }

            public T Result { get; private set; }

            public override void Invoke(T args) => Result = args;
        }

        [Fact]
        public void Invoke_HandsOnOnlyAResultOfTheDescriptorsType()
        {
            var descriptor = new Descriptor<DirResult>();
            var result = new DirResult();

            // The trailing string does not change what is delivered; the next call, with a null
            // descriptor, must return without throwing.
            CallbackUtils.SafeInvokeCallback(descriptor, result, "ignored");
            CallbackUtils.SafeInvokeCallback(null, result);

            Assert.Same(result, descriptor.Result);
            // A value of another type throws, and the message names the expected type in full.
            var error = Assert.Throws<Exception>(() => descriptor.Invoke("text"));
            Assert.Equal("invoke expected 'ODKv2API.DirResult' objects (interfaces don't count)", error.Message);
            // A one-element array holding null is rejected too.
            Assert.Throws<Exception>(() => descriptor.Invoke(new object[] { null }));
        }

        [Fact]
        public void InvokeBackwardsCompatibleError_SendsTheErrorInBothForms()
        {
            var descriptor = new Descriptor<object>();

            // The JSON carries the message in both forms: under success/error, and again under
            // status/error_doc.
            descriptor.InvokeBackwardsCompatibleError("failed");

            Assert.Equal("{\"success\":false,\"error\":\"failed\",\"status\":\"error\",\"error_doc\":\"failed\"}", JsonConvert.SerializeObject(descriptor.Result));
        }

        [Fact]
        public void ResultObjects_FormatTheirErrorAndLeaveItOutOnSuccess()
        {
            // The message is a format string: {0} takes the first extra argument, giving "no file
            // a.txt".
            Assert.Equal("{\"status\":\"error\",\"success\":false,\"error\":\"no file a.txt\"}", JsonConvert.SerializeObject(new JSFunctionErrorResult("no file {0}", "a.txt")));
            // With no extra arguments the text is kept as it is, braces included.
            Assert.Equal("{0} stays", new JSFunctionErrorResult("{0} stays").Error);
            // A malformed pattern such as "bad {1" comes back unchanged instead of throwing.
            Assert.Equal("bad {1", new JSFunctionErrorResult("bad {1", "x").Error);
            // Success results put data first and report both status and success, with no error
            // key.
            Assert.Equal("{\"data\":3,\"status\":\"success\",\"success\":true}", JsonConvert.SerializeObject(new JSFunctionSuccessResult<int>(3)));
        }
    }

    public class ContractTests
    {
        [Fact]
        public void MissingJsonValues_ArePopulatedWithTheirDefaults()
        {
            // An empty JSON object must still yield the defaults: format -1, enable true, volume
            // 100, keyframe_interval 1 and encoder x264.
            Assert.Equal(-1, JsonConvert.DeserializeObject<HashDetails>("{}").format);
            var device = JsonConvert.DeserializeObject<CaptureDeviceOptions>("{}");
            Assert.True(device.enable);
            Assert.Equal(100, device.volume);
            Assert.Equal(1, JsonConvert.DeserializeObject<StreamingVideoEncoderx264Settings>("{}").keyframe_interval);
            Assert.Equal(eStreamEncoder.x264, JsonConvert.DeserializeObject<StreamingVideoEncoderSettings>("{}").name);
        }

        [Fact]
        public void ResultsUseTheirJsonNamesAndEnumStrings()
        {
            var content = new Content { Type = FileType.directory, Path = "a" };
            var flags = new HardwareSettingsFlags();
            flags.SetFlag(eHardwareFlags.video_encoder_support, true);

            // Enum values serialize as their names ("directory"), and properties use their
            // lowercase JSON names, not the C# ones.
            Assert.Equal("{\"type\":\"directory\",\"path\":\"a\"}", JsonConvert.SerializeObject(content));
            // Every flag appears in the JSON whether set or not; only video_encoder_support was
            // set to true.
            Assert.Equal("{\"should_display_capture_compatibility\":false,\"video_encoder_support\":true,\"video_encoder_support_2\":false}", JsonConvert.SerializeObject(flags));
        }

        [Fact]
        public void SmallRules_GiveWhatTheContractPromises()
        {
            var replay = new ReplayStreamParams();
            // For a replay stream the video option is the same object as its video property; a
            // plain StreamParams has none.
            Assert.Same(replay.GetVideoOption(), replay.video);
            Assert.Null(new StreamParams().GetVideoOption());
            Assert.Equal(eAudioDeviceType.ProcessLoopback, JsonConvert.DeserializeObject<ProcessAudioCapture>("{\"type\":5}").type);
            // An unknown special folder number gives an empty path instead of an exception.
            Assert.Equal("", new SystemFolderAttribute((Environment.SpecialFolder)12345).Path);
            // Pins the reported version to 0.300.0.11.
            Assert.Equal(new Version(0, 300, 0, 11), global::Ixnevia.Client.VersionNumber.Version);
        }

        [Fact]
        public void ParseConfig_TurnsAJsonConfigIntoItsEncoderFamilysSettings()
        {
            // NVIDIA_NVENC_950 should make config the NVIDIA settings type; the preset name in the
            // config is not a known preset.
            var settings = JsonConvert.DeserializeObject<StreamingVideoEncoderSettings>(
                "{\"name\":\"NVIDIA_NVENC_950\",\"config\":{\"preset\":\"no_such_preset\",\"keyframe_interval\":2}}");

            settings.ParseConfig();

            var config = Assert.IsType<StreamingVideoEncoderNVIDIA_NVENCSettings>(settings.config);
            Assert.Equal(2, config.keyframe_interval);
            // An unknown preset gives "0", which is also what a fresh Intel settings object
            // reports.
            Assert.Equal("0", config.GetPreset());
            Assert.Equal("0", new StreamingVideoEncoderIntelSettings().GetPreset());
            // Parsing a second time keeps the same config object instead of building a new one.
            settings.ParseConfig();
            Assert.Same(config, settings.config);

            var noConfig = JsonConvert.DeserializeObject<StreamingVideoEncoderSettings>("{\"name\":\"x264\"}");
            noConfig.ParseConfig();
            // Without a config in the JSON, ParseConfig leaves config null.
            Assert.Null(noConfig.config);
        }

        [Fact]
        public void HashDetails_MatchOnTheHashStringAndTheExtraMetaAsASet()
        {
            var details = new HashDetails { hash = 1, hashstr = "42" };
            // Normalize takes the hash from hashstr, so hash 1 becomes 42.
            details.Normalize();
            Assert.Equal(42UL, details.hash);
            // A hashstr that is not a number makes getHash return 0, whatever hash holds.
            Assert.Equal(0UL, new HashDetails { hash = 5, hashstr = "x" }.getHash());

            // CompareTo gives 0 for a match and -1 otherwise: here the only difference is a width
            // of 1.
            Assert.Equal(0, details.CompareTo(new HashDetails { hash = 42 }));
            Assert.Equal(-1, details.CompareTo(new HashDetails { hash = 42, width = 1 }));
            // Two details with has_extra set and no extra data compare as -1, even though every
            // field is equal.
            Assert.Equal(-1, new HashDetails { has_extra = true }.CompareTo(new HashDetails { has_extra = true }));
            // meta is compared as a set: duplicates and order don't count, so {1,2,2} matches
            // {2,1}, while {1} and {1,3} differ.
            Assert.Equal(0, new HashDetailsExtra { meta = new uint[] { 1, 2, 2 } }.CompareTo(new HashDetailsExtra { meta = new uint[] { 2, 1 } }));
            Assert.Equal(-1, new HashDetailsExtra { meta = new uint[] { 1 } }.CompareTo(new HashDetailsExtra { meta = new uint[] { 1, 3 } }));
        }
    }

    public class HelperTests
    {
        [Fact]
        public void EmailHasher_HashesTheNormalizedAddress()
        {
            // The digests are fixed hex strings for the normalized address; as the check below
            // shows, NormalizeEmails lowercases it and keeps the dots and the +news tag.
            var hashes = EmailHasher.GenerateHashedEmails("  John.Doe+news@GMAIL.com ", "signup");

            Assert.Equal("e1e8d3e4a336d4f9dc63b70a534ff10834471556", hashes["sha1"]);
            Assert.Equal("06a240d11cc201676da976f7b49341181fd180da37cbe40a77432c0a366c80c3", hashes["sha256"]);
            Assert.Equal("29a1df4646cb3417c19994a59a3e022a", hashes["md5"]);
            // origin is stored beside the digests under its own key.
            Assert.Equal("signup", hashes["origin"]);
            Assert.Equal("john.doe+news@googlemail.com", EmailHasher.NormalizeEmails("John.Doe+news@googlemail.com"));
            // A null address gives null instead of a dictionary.
            Assert.Null(EmailHasher.GenerateHashedEmails(null));
        }

        [Fact]
        public void GetHashesObject_IsNullOnlyWhenNoHashIsGiven()
        {
            // Empty and null strings both count as no hash, and a null HashParams gives null as
            // well.
            Assert.Null(EmailHasher.GetHashesObject(new HashParams { SHA1 = "", MD5 = null }));
            Assert.Null(EmailHasher.GetHashesObject(null));
            // Once any hash is given, all three keys are written in sha1, sha256, md5 order, with
            // the missing ones as null.
            Assert.Equal("{\"sha1\":null,\"sha256\":null,\"md5\":\"ab\"}", JsonConvert.SerializeObject(EmailHasher.GetHashesObject(new HashParams { MD5 = "ab" })));
        }

        [Fact]
        public void ImageToByteArray_GivesFourBytesAPixelInTheAskedOrder()
        {
            var path = Path.GetTempFileName();
            // A 3x2 image with one known pixel at (1,1); a new Bitmap starts with every pixel
            // transparent black.
            using (var bitmap = new Bitmap(3, 2))
            {
                bitmap.SetPixel(1, 1, Color.FromArgb(255, 10, 20, 30));
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            byte[] bgra = null, rgba = null, scaled = null;

            Assert.True(ImageUtils.ImageToByteArray(path, ref bgra, ImageUtils.PixelFormat.Bgra));
            // With 0 and 5 as the size arguments the output is still full size, since pixel (1,1)
            // is found at byte 16 below.
            Assert.True(ImageUtils.ImageToByteArray(path, ref rgba, ImageUtils.PixelFormat.Rgba, 0, 5));
            Assert.True(ImageUtils.ImageToByteArray(path, ref scaled, ImageUtils.PixelFormat.Rgba, 21, 6));
            // 3 x 2 pixels x 4 bytes gives 24; pixel (1,1) is pixel 4 in row order, so its bytes
            // start at 16.
            Assert.Equal(24, bgra.Length);
            // Bgra puts blue first: 30, 20, 10, 255, where Rgba below gives 10, 20, 30, 255.
            Assert.Equal(new byte[] { 30, 20, 10, 255 }, new ArraySegment<byte>(bgra, 16, 4));
            Assert.Equal(new byte[] { 10, 20, 30, 255 }, new ArraySegment<byte>(rgba, 16, 4));
            // 504 is 21 x 6 x 4, so the 21 and 6 arguments set the output size in pixels.
            Assert.Equal(504, scaled.Length);

            File.WriteAllText(path, "not an image");
            // A file that is not an image and a path that does not exist both give false instead
            // of throwing.
            Assert.False(ImageUtils.ImageToByteArray(path, ref bgra, ImageUtils.PixelFormat.Bgra));
            Assert.False(ImageUtils.ImageToByteArray(path + ".missing", ref bgra, ImageUtils.PixelFormat.Bgra));
            File.Delete(path);
        }

        [Fact]
        public void GetApiNamespaceFromDynamicApi_NamesTheMarkedApis()
        {
            // Led and Arx get their API namespaces, while LedHelper gives null; the host example
            // uses the same call to pick out its API classes.
            Assert.Equal("ixnevia.logitech.led", DynamicApi.GetApiNamespaceFromDynamicApi(typeof(Led)));
            Assert.Equal("ixnevia.logitech.arx", DynamicApi.GetApiNamespaceFromDynamicApi(typeof(Arx)));
            Assert.Null(DynamicApi.GetApiNamespaceFromDynamicApi(typeof(LedHelper)));
        }
    }
}
