/*
 * Checks three core behaviours directly: TextureInfo.Reset after every field was changed, that
 * DrarazoOperation.GetInstance hands back one shared object, and that a DrarazoWndCLI built
 * without a window handle survives two Dispose calls.
 */
using DrarazoCLI;
using RevitExporter;
using Xunit;

namespace RevitExporter.Tests
{
    public class CoreTests
    {
        [Fact]
        public void TextureInfoResetRestoresTheIdentityMapping()
        {
            TextureInfo info = new TextureInfo();
            info.IsDirty = false;
            info.strPath = "a.png";
            info.fScaleU = 2;
            info.fScaleV = 3;
            info.fOffsetU = 0.5F;
            info.fOffsetV = 0.25F;
            info.fRotationAngle = 90;
            info.fBrightness = 0.5F;
            info.uModifyTime = 7;

            // Every field was first set away from its reset value, so each assertion below proves
            // that Reset wrote that field.
            info.Reset();

            Assert.True(info.IsDirty);
            Assert.Equal("", info.strPath);
            Assert.Equal(1.0F, info.fScaleU);
            Assert.Equal(1.0F, info.fScaleV);
            Assert.Equal(0.0F, info.fOffsetU);
            Assert.Equal(0.0F, info.fOffsetV);
            Assert.Equal(0.0F, info.fRotationAngle);
            Assert.Equal(1.0F, info.fBrightness);
            Assert.Equal(0u, info.uModifyTime);
        }

        [Fact]
        public void GetInstanceReturnsOneInstance()
        {
            Assert.Same(DrarazoOperation.GetInstance(), DrarazoOperation.GetInstance());
        }

        [Fact]
        public void WindowWithoutHandleDisposesTwice()
        {
            DrarazoWndCLI wnd = new DrarazoWndCLI("test");
            // The test passes only if neither call throws.
            wnd.Dispose();
            wnd.Dispose();
        }
    }
}
