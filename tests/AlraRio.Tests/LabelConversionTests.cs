using System;
using GameKit;
using UnityEngine;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// Labels shown in traditional Chinese: while UILabel.NeedConvertToTW is set (AppMain sets it for
    /// the traditional-Chinese build) text given to a label is shown through ZHCharTrans's table;
    /// otherwise it is shown as given.
    /// </summary>
    [Collection("Engine")]
    public class LabelConversionTests : IDisposable
    {
        readonly UILabel _Label;

        public LabelConversionTests()
        {
            EngineHost.Reset();
            UILabel.NeedConvertToTW = false;
            _Label = new GameObject("Label").AddComponent<UILabel>();
        }

        public void Dispose()
        {
            UILabel.NeedConvertToTW = false;
            EngineHost.Reset();
        }

        [Fact]
        public void ConvertOn_ShowsTraditionalCharacters()
        {
            UILabel.NeedConvertToTW = true;

            Assert.True(UIUtil.TrySetText(_Label, "简体中文"));
            Assert.Equal("簡體中文", _Label.text);
            Assert.Equal(ZHCharTrans.ToTW("简体中文"), _Label.text);

            // Characters the table does not hold (here ASCII, 始 and 斗) pass through.
            UIUtil.TrySetText(_Label, "Lv.10 开始战斗!");
            Assert.Equal("Lv.10 開始戰斗!", _Label.text);

            // A character the table holds twice takes its usual form; 懔 and 懍 are a pair.
            UIUtil.TrySetText(_Label, "别监须获懔");
            Assert.Equal("別監須獲懍", _Label.text);
            Assert.Equal("懔", ZHCharTrans.ToCN("懍"));

            UIUtil.TrySetText(_Label, 2024);
            Assert.Equal("2024", _Label.text);
        }

        [Fact]
        public void ConvertOff_LeavesTextAsGiven()
        {
            UIUtil.TrySetText(_Label, "简体中文");
            Assert.Equal("简体中文", _Label.text);

            // Switching the flag converts only text set afterwards.
            UILabel.NeedConvertToTW = true;
            Assert.Equal("简体中文", _Label.text);
            _Label.text = "简体中文";
            Assert.Equal("簡體中文", _Label.text);

            UILabel.NeedConvertToTW = false;
            _Label.text = "简体中文";
            Assert.Equal("简体中文", _Label.text);
        }
    }
}
