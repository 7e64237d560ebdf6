using UnityEngine;
using System.Collections;

public class PlayerImageUploader : MonoBehaviour
{
    public LoadWWWTexture imageLoader;
    public ClipTextureCotroll clipTextureCotroll;
    public void OnClickAlbum()
    {
        NativePlugins.Photo.TakeAlbum(string.Empty);
    }
    public void OnClickTakePhoto()
    {
        NativePlugins.Photo.TakePhoto(string.Empty);
    }
    public void OnClickExit()
    {
        this.gameObject.SetActive(false);
    }
    private void ReceiveMessage(string name)
    {
        string url = string.Format("file://{0}", name);
        StartCoroutine(UploadTexture2D(url));
    }

    void ReceiveMessageForIOS()
    {
		string url = string.Format("file://{0}/icon.png", Application.persistentDataPath);
        StartCoroutine(UploadTexture2D(url));
    }

    private IEnumerator UploadTexture2D(string imagePath)
    {
        yield return new WaitForSeconds(1f);

        WWW www = new WWW(imagePath);

        yield return www;

        // On a load error it shows a dialog, hides LoadingView, logs the error and stops without
        // calling Init.
        if (!string.IsNullOrEmpty(www.error))
        {
            string title = "圖片讀取失敗! ";
            AbstractDialogFactory factory = new BaseDialogFactory(title, string.Empty);
            factory.CreateDialog();
            LoadingView.Disable();
            Debug.LogError(www.error);
            yield break;
        }
        clipTextureCotroll.Init(www.texture);
    }



}
