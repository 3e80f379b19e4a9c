#!/usr/bin/env bash
# Starts the stand-ins on 127.0.0.1 (the sample SharePoint site on port 8091, the registration
# service on 8090, which the Outlook stand-in's config points the add-in at) and then the
# Outlook stand-in with the add-in. Build first: dotnet build OutlookTemplates.slnx
cd "$(dirname "$0")"
out=bin/Debug/net48
mono SharePointSite/$out/SharePointSite.exe SharePointSite/sample 8091 &
site=$!
mono RegistrationService/$out/RegistrationService.exe 8090 &
service=$!
trap 'kill $site $service' EXIT
MONO_IOMAP=all mono Outlook/$out/Outlook.exe
