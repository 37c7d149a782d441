const $ = id => document.getElementById(id);
const getJson = async url => (await fetch(url)).json();
const filter = $('BeamInfoFilterForm'), table = $('BeamInfoTable'), dialog = $('BeamInfoModal');

async function loadList() {
    const { items } = await getJson('/api/beam-management/beam-info?' + new URLSearchParams(new FormData(filter)));
    table.tBodies[0].innerHTML = '';
    for (const beam of items) {
        const row = table.tBodies[0].insertRow();
        for (const value of [beam.code, beam.beamType, beam.planTime?.slice(0, 10), filter.querySelector(`[value="${beam.currentState}"]`).text,
            beam.projectName, beam.unitProjectName, beam.partProjectName]) {
            row.insertCell().textContent = value ?? '';
        }
        row.insertCell().innerHTML = `<button data-page="EditModal?id=${beam.id}">${table.dataset.edit}</button>`;
    }
}

async function fillSelect(select, parentId) {
    select.innerHTML = '<option>';
    for (const project of parentId === '' ? [] : await getJson('/api/projects?parentId=' + (parentId ?? ''))) {
        select.add(new Option(project.name, project.id));
    }
}

async function openModal(page) {
    const url = '/BeamManagement/Infos/BeamInfo/' + page;
    dialog.innerHTML = await (await fetch(url)).text();
    const [project, unit, part] = ['ProjectId', 'UnitProjectId', 'PartProjectId'].map(name => $('ViewModel_' + name));
    if (project) {
        fillSelect(project);
        project.onchange = () => fillSelect(unit, project.value).then(() => fillSelect(part, ''));
        unit.onchange = () => fillSelect(part, unit.value);
    }
    dialog.querySelector('form').onsubmit = async e => {
        e.preventDefault();
        if ((await fetch(url, { method: 'POST', body: new FormData(e.target) })).status === 204) {
            dialog.close();
            loadList();
        }
    };
    dialog.showModal();
}

filter.oninput = loadList;
document.onclick = e => e.target.dataset.page && openModal(e.target.dataset.page);
loadList();
