using System;
using System.Collections.Generic;
using PrideZa.SupportCenterConnector;
using PrideZa.SupportCenterConnector.Exceptions;
using Xunit;

namespace Tests.PrideZaSupportCenterConnector
{
    public class SupportCenterUrlProviderTests
    {
        private readonly SupportCenterUrlProvider provider = new SupportCenterUrlProvider();

        [Fact]
        public void SearchTagsAreEscapedAndProductsFollowTheQuery()
        {
            var url = provider.ConvertTagsToUrl(UrlConversionMode.Desktop,
                new List<SupportCenterTag> { SupportCenterTags.Steel, new SupportCenterSearchTag("steel beam"), new SupportCenterSearchTag("#1") }, null, null);
            Assert.Equal("https://www.supportportal.example/support-center/search?q=%20steel%20beam%20%231&product=steel", url);
        }

        [Fact]
        public void LabelsAloneGiveLabelQuery()
        {
            var url = provider.ConvertTagsToUrl(UrlConversionMode.Desktop,
                new List<SupportCenterTag> { SupportCenterTags.BeamAppLabel, SupportCenterTags.ConnectionAppLabel }, null, null);
            Assert.Equal("https://www.supportportal.example/support-center-all/all?label=beam&label=connection", url);
        }

        [Fact]
        public void TwoSpecificTagsThrow()
        {
            var specific = new SupportCenterTag("x", SupportCenterTagType.Specific);
            Assert.Throws<SpecificTagIsNotValidException>(() => provider.ConvertTagsToUrl(UrlConversionMode.Cloud,
                new List<SupportCenterTag> { specific, specific }, null, null));
        }

        [Fact]
        public void UnknownSpecificTagNameThrows()
        {
            Assert.Throws<ArgumentException>(() => SupportCenterTags.GetSpecificTagByName("NoSuchTag"));
            Assert.Throws<ArgumentException>(() => SupportCenterTags.GetSpecificTagByName(nameof(SupportCenterTags.Steel)));
        }
    }
}
