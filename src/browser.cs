/*
 * Web browser window that maps typed addresses to page objects. Setup rebuilds the address table,
 * hides every page including the bank page, and shows the home page. SwitchPage hides the active
 * page and shows the matched page, or the error page for an unknown address. The bank page is not
 * in the table, so only code that sets ActivePage directly can show it, as the bank login button
 * does.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class browser : program
{
    public Dictionary<string, GameObject> pages = new Dictionary<string, GameObject>();
    public GameObject ActivePage;
    public GameObject erorPage;
    public GameObject homePage;
    public GameObject DownloadPage;
    public GameObject EmailPage;
    public GameObject BankLoginPage;
    public GameObject BankPage;
    public static browser instance { get; private set; }

    public override void SetInstance()
    {
        instance = this;
    }
    void Start()
    {

    }
    override public void Setup()
    {
        // Clearing first lets Setup run on every launch; without it, the repeated Add calls would
        // throw on duplicate keys.
        pages.Clear();
        instance = this;
        pages.Add("error", erorPage);
        pages.Add("www.home.com", homePage);
        pages.Add("www.download.eu", DownloadPage);
        pages.Add("www.email.to", EmailPage);
        pages.Add("www.your-bank.il", BankLoginPage);
        ActivePage = homePage;
        foreach (KeyValuePair<string, GameObject> kvp in pages)
        {
            kvp.Value.SetActive(false);
        }
        BankPage.SetActive(false);
        ActivePage.SetActive(false);
        ActivePage = homePage;
        ActivePage.SetActive(true);
    }
    public void SwitchPage(string url)
    {
        // An address must match a key exactly, with no trimming or case folding; for example, an
        // address with a trailing space goes to the error page.
        if(pages.ContainsKey(url))
        {
            ActivePage.SetActive(false);
            ActivePage = pages[url];
            ActivePage.SetActive(true);
        }
        else
        {
            ActivePage.SetActive(false);
            ActivePage = erorPage;
            ActivePage.SetActive(true);
        }
    }
}
