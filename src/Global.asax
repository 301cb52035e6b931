<%@ Application Codebehind="Global.asax.cs" Inherits="BindingSample.Global" %>
