#!/bin/sh
# Uninstaller of the example's application: records that it ran and with which arguments.
# (Mono's registry is cached per process, so the host removes the Uninstall key itself.)
echo "$0 $*" >> "${TMPDIR:-/tmp}/installer-models-uninstall.log"
