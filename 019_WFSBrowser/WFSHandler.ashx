<%@ WebHandler Language="C#" Class="WFSBrowser.BrowseWFS" %>
