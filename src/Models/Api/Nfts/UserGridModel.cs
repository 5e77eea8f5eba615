/*
 * Carries a user card for grids: id, names, avatar, cover photo, artist flags, follower count and
 * a following flag. DateCreated, Views and Favorites are JsonIgnore, so they are set in code only
 * and default to DateTime.MinValue and 0 when deserialized.
 */
using System;
using System.Text.Json.Serialization;

namespace NFTMarket.Customer.Web.Shared.Models.Api.Nfts
{
    public class UserGridModel
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("dn")]
        public string DisplayName { get; set; } = null!;

        [JsonPropertyName("us")]
        public string UserName { get; set; } = null!;

        [JsonPropertyName("av")]
        public string? Avatar { get; set; }

        [JsonPropertyName("ver")]
        public bool IsVerifiedArtist { get; set; }

        [JsonPropertyName("feat")]
        public bool IsFeaturedArtist { get; set; }
        
        [JsonPropertyName("fol")]
        public int Followers { get; set; }

        [JsonPropertyName("ifol")]
        public bool IsFollowing { get; set; }

        [JsonPropertyName("cvr")]
        public string? CoverPhoto { get; set; }

        [JsonIgnore]
        public DateTime DateCreated { get; set; }

        [JsonIgnore]
        public int Views { get; set; }

        [JsonIgnore]
        public int Favorites { get; set; }
    }
}
