<%@ WebHandler Language="C#" Class="WFSBrowser.GetSpillFeatures" %>
