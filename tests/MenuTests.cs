using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    static VehicalSelection MakeShop()
    {
        var shop = Host.MakeShop();
        Engine.Run(Engine.FixedStep);
        return shop;
    }

    [Fact]
    public void BrowsingMovesTheCameraAndShowsLockAndPrice()
    {
        var shop = MakeShop();
        shop.OnClickRight();
        Assert.Equal("500", shop.priceTxt.text);
        Assert.True(shop.Lock.activeSelf);
        Assert.True(shop.UnlockBtn.activeSelf);
        Engine.Run(0.12f);
        Assert.InRange(shop.HorseCamera.transform.position.x, 0.5f, 3.5f);
        Engine.Run(0.14f);
        Assert.Equal(new Vector3(4, 2, -6), shop.HorseCamera.transform.position);
        Assert.Equal(new Vector3(10, 5, 0), shop.HorseCamera.transform.eulerAngles);
    }

    [Fact]
    public void BrowsingStaysWithinTheFourteenVehicles()
    {
        var shop = MakeShop();
        shop.OnClickLeft();
        Assert.Equal("0", shop.priceTxt.text);
        for (int i = 0; i < 15; i++)
        {
            shop.OnClickRight();
        }
        Assert.Equal("6500", shop.priceTxt.text);
        shop.OnClickLeft();
        Assert.Equal("6000", shop.priceTxt.text);
    }

    [Fact]
    public void FirstVehicleNeverShowsLocked()
    {
        var shop = MakeShop();
        shop.OnClickRight();
        shop.OnClickLeft();
        Assert.False(shop.Lock.activeSelf);
        Assert.False(shop.UnlockBtn.activeSelf);
        Assert.Equal("0", shop.priceTxt.text);
    }

    [Fact]
    public void BuyingSpendsCoinsAndUnlocks()
    {
        var shop = MakeShop();
        PlayerPrefs.SetInt("PlayerCoins", 1200);
        shop.OnClickRight();
        shop.OnClickRight();
        shop.OnclickBuy();
        Assert.Equal(200, PlayerPrefs.GetInt("PlayerCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("V2L"));
        Assert.True(MainUtill.PlayBuySound);
        Assert.Equal("200", shop.userCoin.text);
        Assert.False(shop.Lock.activeSelf);
        Assert.False(shop.insufficent.activeSelf);
    }

    [Fact]
    public void ExactBalanceBuysAndTheVehicleStaysUnlocked()
    {
        var shop = MakeShop();
        PlayerPrefs.SetInt("PlayerCoins", 500);
        shop.OnClickRight();
        shop.OnclickBuy();
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerCoins"));
        shop.OnClickRight();
        Assert.True(shop.Lock.activeSelf);
        shop.OnClickLeft();
        Assert.False(shop.Lock.activeSelf);
        Assert.False(shop.UnlockBtn.activeSelf);
    }

    [Fact]
    public void TooFewCoinsOnlyShowInsufficent()
    {
        var shop = MakeShop();
        PlayerPrefs.SetInt("PlayerCoins", 499);
        shop.OnClickRight();
        shop.OnclickBuy();
        Assert.True(shop.insufficent.activeSelf);
        Assert.Equal(499, PlayerPrefs.GetInt("PlayerCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("V1L"));
        Assert.False(MainUtill.PlayBuySound);
        Assert.True(shop.Lock.activeSelf);
    }

    [Fact]
    public void ScreenShowsCoinsFadesInAndSwitchesPanels()
    {
        PlayerPrefs.SetInt("PlayerCoins", 300);
        var shop = MakeShop();
        Assert.Equal("300", shop.userCoin.text);
        Engine.Run(0.2f);
        Assert.True(shop.BlackScreen.activeSelf);
        Engine.Run(0.04f);
        Assert.False(shop.BlackScreen.activeSelf);
        Assert.Equal(0f, shop.BlackScreen.GetComponent<Image>().color.a);
        shop.OnClickRight();
        shop.OnClickNext();
        Assert.Equal(1, PlayerPrefs.GetInt("VS"));
        Assert.False(shop.Current.activeSelf);
        Assert.True(shop.BlackScreen.activeSelf);
        Assert.True(shop.Next.activeSelf);
        Engine.Run(0.12f);
        Assert.InRange(shop.BlackScreen.GetComponent<Image>().color.a, 0.3f, 0.7f);
        Engine.Run(0.14f);
        Assert.Equal(1f, shop.BlackScreen.GetComponent<Image>().color.a);
        shop.OnClickBack();
        Assert.True(shop.Back.activeSelf);
    }

    static setting MakeSettings()
    {
        var s = Host.MakeSettings();
        Engine.Run(Engine.FixedStep);
        return s;
    }

    static void AssertTicks(setting s, int control)
    {
        Assert.Equal(control == 0, s.UITick.activeSelf);
        Assert.Equal(control == 1, s.SteeringTick.activeSelf);
        Assert.Equal(control == 2, s.TiltTick.activeSelf);
        Assert.Equal(control, PlayerPrefs.GetInt("Control"));
    }

    static void AssertSound(setting s, int sound)
    {
        Assert.Equal(sound == 1, s.SoundOn.activeSelf);
        Assert.Equal(sound == 0, s.SoundOf.activeSelf);
        Assert.Equal(1 - sound, AudioListener.volume);
        Assert.Equal(sound, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void ControlButtonsShowOneTickAndSave()
    {
        var s = MakeSettings();
        s.OnClickSteeringButton();
        AssertTicks(s, 1);
        s.OnClickTiltButton();
        AssertTicks(s, 2);
        s.OnClickUiButton();
        AssertTicks(s, 0);
    }

    [Fact]
    public void SoundButtonsSwapControlsSetVolumeAndSave()
    {
        var s = MakeSettings();
        s.OnClickSoundof();
        AssertSound(s, 1);
        s.OnClickSoundon();
        AssertSound(s, 0);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 0)]
    [InlineData(2, 1)]
    public void StartRestoresSavedControlAndSound(int control, int sound)
    {
        PlayerPrefs.SetInt("Control", control);
        PlayerPrefs.SetInt("Sound", sound);
        var s = MakeSettings();
        AssertTicks(s, control);
        AssertSound(s, sound);
    }
}
