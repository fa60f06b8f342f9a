/*
 * Hash records and their optional extra data, bound with Newtonsoft.Json, plus equality checks
 * between them. A HashDetails may carry its hash as a number or as the decimal string hashstr;
 * getHash turns the string into the numeric field, and CompareTo and Normalize both go through it.
 * CompareTo on either type returns 0 when every compared field matches and -1 otherwise, never a
 * positive value, so it acts as an equality test rather than an ordering.
 */
namespace ODKv2API
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Newtonsoft.Json;

    public class HashDetailsExtra
    {
        /// <summary>
        /// DisallowNull makes an explicit JSON null fail deserialization, but a missing key is
        /// still allowed and leaves meta null; CompareTo enumerates meta on both objects.
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull)]
        public uint[] meta { get; set; }

        [JsonProperty(Required = Required.DisallowNull)]
        public uint prim { get; set; }

        [JsonProperty(Required = Required.DisallowNull)]
        public uint tx { get; set; }

        [JsonProperty(Required = Required.DisallowNull)]
        public uint ty { get; set; }

        /// <summary>
        /// Treats meta as a set, since every value of each array must occur in the other: [1,2,2]
        /// against [2,1], with equal prim, tx and ty, gives 0.
        /// </summary>
        public int CompareTo(HashDetailsExtra other)
        {
            if (this.meta.All(x => other.meta.Any(y => x == y))
                && other.meta.All(x => this.meta.Any(y => x == y))
                && prim == other.prim
                && tx == other.tx
                && ty == other.ty) {
                return 0;
            }
            return -1;
        }
    }

    public class HashDetails : IComparable<HashDetails>
    {
        public HashDetails()
        {
            format = -1;
            extra = null;
        }

        public ulong hash { get; set; }

        public string hashstr { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(0)]
        public uint width { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(0)]
        public uint height { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(-1)]
        public int format { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(0)]
        public uint min_frames { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(0)]
        public uint min_delta_ms { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(false)]
        public bool has_extra { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(null)]
        public HashDetailsExtra extra { get; set; }

        /// <summary>
        /// getHash runs on both sides, so a hashstr of "42" equals a plain hash of 42. Extras are
        /// compared only when both flags are set: with has_extra false on both, differing extra
        /// still gives 0, and a flagged but null extra gives -1.
        /// </summary>
        public int CompareTo(HashDetails other)
        {
            if (this.getHash() == other.getHash()
                && width == other.width
                && height == other.height
                && format == other.format
                && min_frames == other.min_frames
                && min_delta_ms == other.min_delta_ms
                && has_extra == other.has_extra) {
                if (has_extra && other.has_extra) {
                    if (extra == null || other.extra == null) {
                        return -1;
                    }
                    return extra.CompareTo(other.extra);
                } else {
                    return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// A null or empty hashstr returns the stored hash. A parseable string is written into hash
        /// and returned, and anything else returns 0 and leaves hash as it was: "123" sets hash to
        /// 123, while "-5" or "12ab" return 0.
        /// </summary>
        public ulong getHash()
        {
            if (string.IsNullOrEmpty(this.hashstr)) {
                return hash;
            }
            if (ulong.TryParse(this.hashstr, out var parsedHash)) {
                hash = parsedHash;
                return hash;
            }
            return 0;
        }

        public void Normalize()
        {
            // Runs only for the side effect of copying a parsed hashstr into hash; the returned
            // value is dropped.
            this.getHash();
        }
    }

    public class HashesInfo
    {
        public ulong[] hash_list { get; set; }

        public HashDetails[] hash_details_list { get; set; }
    }
}
