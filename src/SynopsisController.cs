/*
 * Shows the story-so-far popup. On activation it collects the popup's named children. For English
 * and every other non-Japanese language, it loads that language's atlas, swaps in its
 * "PreviousImage" sprite at native size and writes the translated synopsis. Japanese only sets the
 * text.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SynopsisController : LayoutController
{
    static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    AtlasSprite atlasSprite;

    public void View()
    {
        
    }

    public void Hide()
    {
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
		//ボタンオブジェクトを登録
		ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;


        var descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
        if (Initializer.language == "Japanese")
        {
		    descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
        }
        else if (Initializer.language == "English")
        {
            // The atlas must be loaded before SetImageOverseas, because that method reads
            // atlasSprite.
            atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
            SetImageOverseas();
            descriptionText.text = "A white cat that was misunderstood by the pirates and caught.\n\nThe white cat escaped safely from the pirate ship,With Mr.Mouse you met there If I were wandering the sea to go home on a boat.";
        }
        else
        {
            atlasSprite = new AtlasSprite("Images/Chinese/Other2_Texture_Overseas");
            SetImageOverseas();
            descriptionText.text = "上一集白喵不小心被海盗们抓住了。\n\n好不容易从海盗船上逃出来，和遇到的小老鼠君一起划船回到岸上以后";
        }
        yield return null;
    }

    void SetImageOverseas()
    {
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("PreviousImage");
        // The Image is resized to the swapped sprite's own pixel size so the layout matches the
        // new sprite.
        popupGO["Image"].GetComponent<Image>().SetNativeSize();
    }
}
