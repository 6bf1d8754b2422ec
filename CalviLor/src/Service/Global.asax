<%@ Application Inherits="CalviLor.Service.Global" Language="C#" %>
